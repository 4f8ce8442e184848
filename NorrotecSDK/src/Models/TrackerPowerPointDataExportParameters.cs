using System;
using System.Collections.Generic;

namespace Norrotec.SDK.Models
{
    /// <summary>
    /// Tracker PowerPoint data export request parameters
    /// </summary>
    public class TrackerPowerPointDataExportParameters
    {
        /// <summary>
        /// Only include_mission_incompletes has a default, true; every other field starts at its
        /// type default.
        /// </summary>
        public TrackerPowerPointDataExportParameters() { }

        /// <summary>
        /// brand id
        /// </summary>
        public Guid brand_id { get; set; }

        /// <summary>
        /// Tracker id
        /// </summary>
        public Guid tracker_id { get; set; }

        /// <summary>
        /// Wave id(s) (tracker_mission.mission_id)
        /// </summary>
        public System.Guid[] wave_ids { get; set; }

        /// <summary>
        /// include mission incompletes
        /// </summary>
        public bool include_mission_incompletes { get; set; } = true;

        /// <summary>
        /// RGB color to use as the gradient start color, in hex
        /// </summary>
        public String gradient_start_color_hex { get; set; }

        /// <summary>
        /// PowerPoint width
        /// </summary>
        public int width { get; set; }

        /// <summary>
        /// PowerPoint height
        /// </summary>
        public int height { get; set; }

        /// <summary>
        /// Free-form version text; null unless set.
        /// </summary>
        public string export_version { get; set; }

        /// <summary>
        /// Json URL for the export template
        /// </summary>
        public string template_url { get; set; }

        /// <summary>
        /// Keyed by action id, each holding words to leave out of that action's word cloud; null
        /// unless set.
        /// </summary>
        public Dictionary<Guid, List<string>> action_word_cloud_exclusions { get; set; }

        /// <summary>
        /// Optional; null unless a user is supplied.
        /// </summary>
        public Guid? user_id { get; set; }

        /// <summary>
        /// total stamped records
        /// </summary>
        public DateTime? stamp_utc { get; set; }
    }
}
