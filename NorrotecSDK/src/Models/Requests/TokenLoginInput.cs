/*
 * Holds an api_key and a token with the brands and persist flags; the empty constructor sets
 * nothing.
 */
namespace Norrotec.SDK.Models.Requests
{
    public class TokenLoginInput
    {
        public TokenLoginInput() { }
        public string api_key { get; set; }
        public string token { get; set; }
        public bool brands { get; set; }
        public bool persist { get; set; }
    }
}
