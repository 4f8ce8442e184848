namespace Norrotec.SDK.Models.Requests
{
    /// <summary>
    /// Parameters of a survey data explorer Excel report.
    /// </summary>
    public class DataExplorerSurveyExcelReportRequest
    {
    }
}
