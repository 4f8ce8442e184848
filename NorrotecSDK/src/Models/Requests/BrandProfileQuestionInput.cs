/*
 * Describes one brand profile question by Guid, with its owning brand, a hidden flag, the question
 * text and per-answer settings.
 */
using System;
using System.Collections.Generic;

namespace Norrotec.SDK.Models.Requests
{
    public class BrandProfileQuestionInput
    {
        public Guid brand_profile_question_id { get; set; }
        public Guid brand_id { get; set; }
        public bool is_hidden { get; set; }
        public string question_text { get; set; }
        /// <summary>
        /// Not initialised, so it is null until set; each entry holds one answer's own hidden flag
        /// and text.
        /// </summary>
        public List<BrandProfileQuestionValueSettingsInput> value_settings { get; set; }
    }
}
