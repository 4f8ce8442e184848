/*
 * Per-answer entry of a profile question: the answer Guid, its own hidden flag and its text.
 */
using System;

namespace Norrotec.SDK.Models.Requests
{
    public class BrandProfileQuestionValueSettingsInput
    {
        public Guid answer_id { get; set; }
        public bool is_hidden { get; set; }
        public string answer_text { get; set; }
    }
}
