namespace Norrotec.SDK.Models.Requests
{
    /// <summary>
    /// The data export requests to clear.
    /// </summary>
    public class DataExportRequestsClearInput
    {
    }
}
