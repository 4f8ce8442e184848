namespace Norrotec.SDK.Models.Requests
{
    /// <summary>
    /// The data export request to retry.
    /// </summary>
    public class DataExportRequestRetryInput
    {
    }
}
