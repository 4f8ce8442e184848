namespace Norrotec.SDK.Models.Requests
{
    /// <summary>
    /// The parameters of a cross tabulation.
    /// </summary>
    public class CrossTabInput
    {
    }
}
