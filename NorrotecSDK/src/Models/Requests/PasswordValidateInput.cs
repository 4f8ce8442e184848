namespace Norrotec.SDK.Models.Requests
{
    /// <summary>
    /// A password to check against the rules.
    /// </summary>
    public class PasswordValidateInput
    {
    }
}
