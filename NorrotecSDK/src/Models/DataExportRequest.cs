namespace Norrotec.SDK.Models
{
    /// <summary>
    /// An export request view that adds the is_expired flag.
    /// </summary>
    public class DataExportRequest : DataExportRequestInfo
    {
        /// <summary>
        /// whether the export of this request has expired
        /// </summary>
        public bool is_expired { get; set; }
    }
}
