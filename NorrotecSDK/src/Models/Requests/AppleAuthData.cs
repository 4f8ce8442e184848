/*
 * Carries the state, code, id_token and user strings of an Apple sign-in, with a recaptcha token
 * and the brands and persist flags.
 */
namespace Norrotec.SDK.Models.Requests
{
    public class AppleAuthData
    {
        public string state { get; set; }
        public string code { get; set; }
        public string id_token { get; set; }
        public string user { get; set; }
        public string recaptcha_token { get; set; }
        public bool brands { get; set; }
        public bool persist { get; set; }
    }
}
