using System;
using Newtonsoft.Json;

namespace Norrotec.SDK.Models
{
    /// <summary>
    /// QA request container
    /// </summary>
    public class CintQualityRequest : SDKModel
    {
        /// <summary>
        /// Brand id
        /// </summary>
        public Guid brand_id { get; set; }
        /// <summary>
        /// Mission id
        /// </summary>
        public Guid mission_id { get; set; }
        /// <summary>
        /// Mission clean request id
        /// </summary>
        public Guid request_id { get; set; }
        /// <summary>
        /// Utc time when the Mission Clean Request was submitted.
        /// </summary>
        public DateTime submitted_utc { get; set; }
        /// <summary>
        /// The type of request. Possible values are partial_mission,full_mission.   The default for Cint is 'partial_mission'.  To request cleaning, set this value to 'full_mission'
        /// </summary>
        public MissionCleanRequestKind request_kind { get; set; }
        /// <summary>
        /// User id submitter
        /// </summary>
        public Guid user_id_submitter { get; set; }
    }
}
