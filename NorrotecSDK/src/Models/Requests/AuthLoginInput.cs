/*
 * Holds user and password credentials with an optional promotion string, a recaptcha token and the
 * persist and brands flags.
 */
namespace Norrotec.SDK.Models.Requests
{
    public class AuthLoginInput
    {
        /// <summary>
        /// Empty constructor, so strings start null and both flags start false.
        /// </summary>
        public AuthLoginInput() { }
        public string user { get; set; }
        public string password { get; set; }
        public string promotion { get; set; }
        public bool persist { get; set; }
        public bool brands { get; set; }
        public string recaptcha_token { get; set; }
    }
}
