/*
 * Names one mission of one brand by Guid and carries TemplateToken values plus their
 * TemplateTokenTranslation entries.
 */
using System;

namespace Norrotec.SDK.Models.Requests
{
    public class ApplyTemplateTokenInput
    {
        public Guid brand_id { get; set; }
        public Guid mission_id { get; set; }
        public TemplateToken[] tokens { get; set; }
        public TemplateTokenTranslation[] token_translations { get; set; }
    }
}
