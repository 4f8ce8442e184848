/*
 * First and last name pair, nested inside AppleAuthUser as its name property.
 */
namespace Norrotec.SDK.Models.Requests
{
    public class AppleAuthName
    {
        public string firstName { get; set; }
        public string lastName { get; set; }
    }
}
