/*
 * Gathers the input for building a mission from a template for one brand: the template Guid, an
 * optional quota_id, tokens, targets, shapes, monadic variants, per-action data and tags, plus a
 * caption, a description and a completion-email flag. Arrays stay null until set, and
 * response_limit starts at zero.
 */
using System;

namespace Norrotec.SDK.Models.Requests
{
    public class CreateFromTemplateInput
    {
        public Guid brand_id { get; set; }
        public Guid template_id { get; set; }
        public Guid? quota_id { get; set; }
        public TemplateToken[] tokens { get; set; }
        public MissionTarget[] targets { get; set; }
        public MissionShape[] shapes { get; set; }
        public MonadicVariantInfo[] monadic_variants { get; set; }
        public TemplateActionPrerollInfo[] action_data { get; set; }
        public string[] tags { get; set; }
        public int response_limit { get; set; }
        public string mission_caption { get; set; }
        public string mission_description { get; set; }
        public bool send_completed_email { get; set; }
    }
}
