namespace Norrotec.SDK.Models.Responses
{
    /// <summary>
    /// The result of a cross tabulation.
    /// </summary>
    public class CrossTabOutput
    {
    }
}
