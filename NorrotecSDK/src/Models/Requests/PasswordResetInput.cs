namespace Norrotec.SDK.Models.Requests
{
    /// <summary>
    /// Input of the password reset start and complete calls.
    /// </summary>
    public class PasswordResetInput
    {
    }
}
