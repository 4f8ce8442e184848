namespace Norrotec.SDK.Models.Requests
{
    /// <summary>
    /// Facebook sign-in: the Facebook access token and whether brands are returned.
    /// </summary>
    public class FacebookLoginInput
    {
        public string access_token { get; set; }
        public bool brands { get; set; }
    }
}
