namespace Norrotec.SDK.Models.Requests
{
    /// <summary>
    /// A handle to check for availability.
    /// </summary>
    public class HandleAvailableInput
    {
    }
}
