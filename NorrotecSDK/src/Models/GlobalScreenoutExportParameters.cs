using System;

namespace Norrotec.SDK.Models
{
    /// <summary>
    /// Global Screenout stats export request parameters
    /// </summary>
    public class GlobalScreenoutExportParameters
    {
        /// <summary>
        /// brand id
        /// </summary>
        public Guid brand_id { get; set; }

        /// <summary>
        /// Mission id
        /// </summary>
        public Guid mission_id { get; set; }

        /// <summary>
        /// Left null unless a specific data pull time is requested.
        /// </summary>
        public string export_version { get; set; }
        /// <summary>
        /// timestamp of the data pull.
        /// </summary>
        public DateTime? stamp_utc { get; set; }
    }
}
