namespace Norrotec.SDK.Models.Requests
{
    /// <summary>
    /// Parameters of a survey data explorer PowerPoint report.
    /// </summary>
    public class DataExplorerSurveyPowerPointReportRequest
    {
    }
}
