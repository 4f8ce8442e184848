namespace Norrotec.SDK.Models.Responses
{
    /// <summary>
    /// The MaxDiff permutation leased to a user.
    /// </summary>
    public class AcquireMaxDiffPermutationResponse
    {
    }
}
