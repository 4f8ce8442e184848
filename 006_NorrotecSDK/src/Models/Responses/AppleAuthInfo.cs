namespace Norrotec.SDK.Models.Responses
{
    /// <summary>
    /// What the server returns of an Apple sign-in.
    /// </summary>
    public class AppleAuthInfo
    {
    }
}
