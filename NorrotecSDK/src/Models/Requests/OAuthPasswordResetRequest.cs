namespace Norrotec.SDK.Models.Requests
{
    /// <summary>
    /// An OAuth password reset.
    /// </summary>
    public class OAuthPasswordResetRequest
    {
    }
}
