namespace Norrotec.SDK.Models.Responses
{
    /// <summary>
    /// The missions with active MaxDiff permutation sets.
    /// </summary>
    public class ActiveMaxDiffMissionsResponse
    {
    }
}
