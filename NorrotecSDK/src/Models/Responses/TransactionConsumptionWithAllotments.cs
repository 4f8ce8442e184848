/*
 * Extends TransactionConsumption with a list of allotments read from the JSON key allotments.
 */
#pragma warning disable 1591

namespace Norrotec.SDK.Models.Responses
{
    using Newtonsoft.Json;

    public partial class TransactionConsumptionWithAllotments : TransactionConsumption
    {
        [JsonProperty("allotments")]
        public System.Collections.Generic.List<TransactionConsumptionAllotment> allotments { get; set; }
    }
}
