namespace Norrotec.SDK.Models.Requests
{
    /// <summary>
    /// An email address as input.
    /// </summary>
    public class EmailInput
    {
    }
}
