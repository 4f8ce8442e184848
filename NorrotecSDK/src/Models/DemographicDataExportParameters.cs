using System;
namespace Norrotec.SDK.Models
{
    /// <summary>
    /// parameters block format for demographic export request
    /// </summary>
    public class DemographicDataExportParameters
    {
        /// <summary>
        /// export is wide or long format, long format has question content in the cells, 
        /// wide has the question as id and option content inside demographics responses.
        /// </summary>
        public bool is_wide_export { get; set; }

        /// <summary>
        /// The brand
        /// </summary>
        public Guid? brand_id { get; set; }

        /// <summary>
        /// The survey step
        /// </summary>
        public Guid? action_id { get; set; }
        /// <summary>
        /// The mission
        /// </summary>
        public Guid? mission_id { get; set; }

        /// <summary>
        /// Include counts in the response
        /// </summary>
        public bool show_counts { get; set; }

        /// <summary>
        /// show the counts as a new line 
        /// </summary>
        public bool show_counts_as_newline { get; set; }

        /// <summary>
        /// The cluster group
        /// </summary>
        public string brand_cluster_group_id { get; set; }
        /// <summary>
        /// The locale
        /// </summary>
        public string locale { get; set; }

        /// <summary>
        /// include media links in csv
        /// </summary>
        public bool include_media { get; set; }

        /// <summary>
        /// export version, if needed
        /// </summary>
        public string export_version { get; set; }

        /// <summary>
        /// include the segment in the response
        /// </summary>
        public bool? include_segments { get; set; }
    }
}
