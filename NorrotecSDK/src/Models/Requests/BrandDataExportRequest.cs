/*
 * Names a brand by Guid with optional start and end DateTime bounds, each null when not given.
 */
using System;

namespace Norrotec.SDK.Models.Requests
{
    public class BrandDataExportRequest
    {
        public Guid brand_id { get; set; }
        public DateTime? start_utc_inclusive { get; set; }
        public DateTime? end_utc_inclusive { get; set; }
    }
}
