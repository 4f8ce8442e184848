/*
 * A platform string and a token string, both null until set.
 */
namespace Norrotec.SDK.Models.Requests
{
    public class PushTokenInput
    {
        public string platform { get; set; }
        public string token { get; set; }
    }
}
