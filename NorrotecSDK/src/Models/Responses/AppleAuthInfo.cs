namespace Norrotec.SDK.Models.Responses
{
    /// <summary>
    /// What the server returns of an Apple sign-in.
    /// </summary>
    public class AppleAuthInfo
    {
        public string first_name { get; set; }
        public string last_name { get; set; }
        public string email { get; set; }
    }
}
