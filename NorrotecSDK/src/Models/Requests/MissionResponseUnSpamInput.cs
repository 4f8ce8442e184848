namespace Norrotec.SDK.Models.Requests
{
    /// <summary>
    /// A mission response to take out of spam.
    /// </summary>
    public class MissionResponseUnSpamInput
    {
    }
}
