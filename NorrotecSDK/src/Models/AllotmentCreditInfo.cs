using System;

namespace Norrotec.SDK.Models
{
    /// <summary>
    /// Differs from a normal CreditInfo in that is also returns the id of the relevant action config
    /// </summary>
    public class AllotmentCreditInfo : CreditInfo
    {
        /// <summary>
        /// The id of the action config associated with this allotment
        /// </summary>
        public Guid action_config_id { get; set; }
        /// <summary>
        /// Used, at times, to assist in identifying particular repair options that are unsupported
        /// </summary>
        public ActionKind action_kind { get; set; }
    }
}
