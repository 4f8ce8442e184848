/*
 * Wraps a single WochitAuthenticationUser in the user property, which is null unless set.
 */
namespace Norrotec.SDK.Models.Requests
{
    public class WochitAuthenticationRequest
    {
        public WochitAuthenticationUser user { get; set; }
    }
}
