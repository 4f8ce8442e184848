/*
 * Holds an email and an AppleAuthName; name is null if never set.
 */
namespace Norrotec.SDK.Models.Requests
{
    public class AppleAuthUser
    {
        public string email { get; set; }
        public AppleAuthName name { get; set; }
    }
}
