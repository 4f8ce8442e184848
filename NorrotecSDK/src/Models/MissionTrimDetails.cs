/*
 * One trim's UTC start and end, its kind, and the number of responses trimmed.
 */
using System;

namespace Norrotec.SDK.Models
{
    public class MissionTrimDetails
    {
        public DateTime start_utc { get; set; }
        public DateTime end_utc { get; set; }
        public MissionTrimKind mission_trim_kind { get; set; }
        public int response_trim_count { get; set; }
    }
}
