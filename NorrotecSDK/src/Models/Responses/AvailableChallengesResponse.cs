namespace Norrotec.SDK.Models.Responses
{
    /// <summary>
    /// The challenges available to the user.
    /// </summary>
    public class AvailableChallengesResponse
    {
    }
}
