/*
 * Quality request result for a mission, holding ids, request kind, report status, request time,
 * uploaded and removed counts and the creator name. Only the first five properties are virtual, so
 * only they can be overridden.
 */
using System;

namespace Norrotec.SDK.Models.Responses
{
    public class CintQualityResult
    {
        public virtual Guid request_id { get; set; }

        public virtual Guid mission_id { get; set; }

        public virtual MissionCleanRequestKind? request_kind { get; set; }

        public virtual CintQualityReportStatus? cint_quality_report_status { get; set; }

        public virtual DateTime? requested_utc { get; set; }

        public int? uploaded_count { get; set; }

        public int? removed_count { get; set; }

        public string creator_name { get; set; }

    }
}
