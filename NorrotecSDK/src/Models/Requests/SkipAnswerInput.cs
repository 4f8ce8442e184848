/*
 * Names the brand, mission and action by Guid, with the same RespondContextOverrideInput overrides
 * that ActionResponseInput carries.
 */
using System;

namespace Norrotec.SDK.Models.Requests
{
    public class SkipAnswerInput
    {
        public Guid brand_id { get; set; }
        public Guid mission_id { get; set; }
        public Guid action_id { get; set; }
        public RespondContextOverrideInput overrides { get; set; }
    }
}
