namespace Norrotec.SDK.Models.Requests
{
    /// <summary>
    /// The parameters of a TURF simulation.
    /// </summary>
    public class InsightTurfSimulationInput
    {
    }
}
