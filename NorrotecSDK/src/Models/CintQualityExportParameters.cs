using System;

namespace Norrotec.SDK.Models
{
    /// <summary>
    /// Qa export request parameters
    /// </summary>
    public class CintQualityExportParameters
    {
        /// <summary>
        /// brand id
        /// </summary>
        public Guid brand_id { get; set; }

        /// <summary>
        /// Request id
        /// </summary>
        public Guid request_id { get; set; }

        /// <summary>
        /// Free-form version text; null unless set.
        /// </summary>
        public string export_version { get; set; }
    }
}
