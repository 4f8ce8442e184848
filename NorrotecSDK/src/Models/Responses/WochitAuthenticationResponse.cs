/*
 * Wraps an authentication token object under the JSON key token.
 */
#pragma warning disable 1591

namespace Norrotec.SDK.Models.Responses
{
    using Newtonsoft.Json;

    public partial class WochitAuthenticationResponse
    {
        [JsonProperty("token")]
        public WochitAuthenticationToken token { get; set; }
    }
}
