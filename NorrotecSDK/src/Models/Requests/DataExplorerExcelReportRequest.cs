namespace Norrotec.SDK.Models.Requests
{
    /// <summary>
    /// Parameters of a data explorer Excel report.
    /// </summary>
    public class DataExplorerExcelReportRequest
    {
    }
}
