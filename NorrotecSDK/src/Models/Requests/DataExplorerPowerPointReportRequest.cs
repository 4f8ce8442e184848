namespace Norrotec.SDK.Models.Requests
{
    /// <summary>
    /// Parameters of a data explorer PowerPoint report.
    /// </summary>
    public class DataExplorerPowerPointReportRequest
    {
    }
}
