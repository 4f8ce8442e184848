/*
 * Pairs a RateLevel with a nullable brand_id; rate_level is virtual, so a subclass may override
 * it.
 */
using System;

namespace Norrotec.SDK.Models.Requests
{
    public class ActionResponseRateInput
    {
        public virtual RateLevel rate_level { get; set; }
        public Guid? brand_id { get; set; }
    }
}
