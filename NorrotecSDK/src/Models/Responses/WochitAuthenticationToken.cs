/*
 * Holds the token's string value, read from the JSON key value.
 */
#pragma warning disable 1591

namespace Norrotec.SDK.Models.Responses
{
    using Newtonsoft.Json;

    public partial class WochitAuthenticationToken
    {
        [JsonProperty("value")]
        public string value { get; set; }
    }
}
