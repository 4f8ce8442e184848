using System;

namespace Norrotec.SDK.Models
{
    /// <summary>
    /// Mission clean export request parameters
    /// </summary>
    public class MissionCleanExportParameters
    {
        /// <summary>
        /// brand id
        /// </summary>
        public Guid brand_id { get; set; }

        /// <summary>
        /// Mission clean request id
        /// </summary>
        public Guid mission_clean_request_id { get; set; }

        /// <summary>
        /// Free-form version text; null unless set.
        /// </summary>
        public string export_version { get; set; }
    }
}
