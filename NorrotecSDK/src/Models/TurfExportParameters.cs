using System;

namespace Norrotec.SDK.Models
{
    /// <summary>
    /// parameters block format for turf export request
    /// </summary>
    public class TurfExportParameters
    {
        /// <summary>
        /// export a specific brand
        /// </summary>
        public Guid brand_id { get; set; }
        /// <summary>
        /// export a specific mission, may be specified with an action too
        /// </summary>
        public Guid mission_id { get; set; }

        /// <summary>
        /// The survey step
        /// </summary>
        public Guid action_id { get; set; }

        /// <summary>
        /// user id that triggered the export
        /// </summary>
        public Guid? user_id { get; set; }
        /// <summary>
        /// stamp utc that triggered the export
        /// </summary>
        public DateTime? stamp_utc { get; set; }
        /// <summary>
        /// override for brand turf type
        /// </summary>
        public Guid? interface_config_brand_id { get; set; }

        /// <summary>
        /// export version, if needed
        /// </summary>
        public string export_version { get; set; }
    }
}
