namespace Norrotec.SDK.Models.Requests
{
    /// <summary>
    /// Parameters of a mission PowerPoint report.
    /// </summary>
    public class PowerPointReportRequest
    {
    }
}
