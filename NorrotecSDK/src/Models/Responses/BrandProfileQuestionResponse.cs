namespace Norrotec.SDK.Models.Responses
{
    /// <summary>
    /// A brand profile question as listed for a brand or mission.
    /// </summary>
    public class BrandProfileQuestionResponse
    {
    }
}
