/*
 * Carries the extra result fields of an action submission on top of InteractionResultDetail, each
 * nullable so absent values stay unset.
 */
using System;

namespace Norrotec.SDK.Models
{
    public class ActionSubmitDetail : InteractionResultDetail
    {
        public int? mission_points { get; set; }
        public Guid? action_response_id { get; set; }
        public Guid? mission_response_id { get; set; }
        public DateTime? mission_completed_utc { get; set; }
        public Guid? monadic_variant_id { get; set; }
    }
}
