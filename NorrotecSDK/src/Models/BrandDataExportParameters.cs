using System;

namespace Norrotec.SDK.Models
{
    /// <summary>
    /// parameters block format for brand export request
    /// </summary>
    public class BrandDataExportParameters
    {
        /// <summary>
        /// export specified brand
        /// </summary>
        public Guid brand_id { get; set; }

        /// <summary>
        /// start time of export period
        /// </summary>
        public DateTime? start_utc_inclusive { get; set; }
        /// <summary>
        /// end time of export period
        /// </summary>
        public DateTime? end_utc_inclusive { get; set; }
    }
}
