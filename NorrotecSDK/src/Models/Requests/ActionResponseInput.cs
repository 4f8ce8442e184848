/*
 * Describes one response to an action, naming the brand, mission and action by non-nullable Guids
 * that read as Guid.Empty if never set. The answer can come as one id, several ids, pairs, items,
 * photos, videos, or value and display strings, and fields left unused stay null.
 */
using System;

namespace Norrotec.SDK.Models.Requests
{
    public class ActionResponseInput
    {
        public Guid brand_id { get; set; }
        public Guid mission_id { get; set; }
        public Guid action_id { get; set; }

        public Guid? answer_id { get; set; }
        public Guid[] answer_ids { get; set; }
        public Guid? monadic_variant_id { get; set; }
        public ActionResponseAnswerPair[] answer_pairs { get; set; }
        public ActionResponseAnswerItem[] answer_items { get; set; }
        public UploadedPhoto[] photos { get; set; }
        public UploadedVideo[] videos { get; set; }
        public string response_value { get; set; }
        public string response_display { get; set; }
        public string fingerprint { get; set; }
        /// <summary>
        /// Optional context values for this response, of the same type that SkipAnswerInput
        /// carries.
        /// </summary>
        public RespondContextOverrideInput overrides { get; set; }
        public string correlation_data { get; set; }
        public Guid? legal_id_opted_in { get; set; }
    }
}
