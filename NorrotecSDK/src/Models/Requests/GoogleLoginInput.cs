namespace Norrotec.SDK.Models.Requests
{
    /// <summary>
    /// Google sign-in input.
    /// </summary>
    public class GoogleLoginInput
    {
    }
}
