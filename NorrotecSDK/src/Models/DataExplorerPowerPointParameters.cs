using System;

namespace Norrotec.SDK.Models
{
    /// <summary>
    /// Parameters for one Data Explorer PowerPoint slide: data request, styling, size and any
    /// config overrides.
    /// </summary>
    public class DataExplorerPowerPointParameters
    {

        /// <summary>
        /// Request object for the generation of the json, as a string
        /// </summary>
        public string json_request { get; set; }
        /// <summary>
        /// The id of the mission (project)
        /// </summary>
        public Guid mission_id { get; set; }
        /// <summary>
        /// The survey step id
        /// </summary>
        public Guid action_id { get; set; }
        /// <summary>
        /// Defines whether the data should be formatted as percents.
        /// </summary>
        public bool percentage { get; set; }
        /// <summary>
        /// The companion chart title
        /// </summary>
        public string table_name { get; set; }
        /// <summary>
        /// Chart or Table
        /// </summary>
        public string format { get; set; }
        /// <summary>
        /// export version, if needed
        /// </summary>
        public string export_version { get; set; }
        /// <summary>
        /// Url of the survey
        /// </summary>
        public string url { get; set; }

        /// <summary>
        /// Defines whether we should include spam in the net new export.
        /// </summary>
        public bool include_spam { get; set; }

        /// <summary>
        /// Defines whether we should use trimmed data from the net new export.
        /// </summary>
        public bool include_trimmed { get; set; }
        /// <summary>
        /// Defines whether we should exclude partials from the net new export.
        /// </summary>
        public bool exclude_partials { get; set; }

        /// <summary>
        /// The hex color of the main color in the gradient
        /// </summary>
        public string gradient_start_color_hex { get; set; }

        /// <summary>
        /// width for ppt output
        /// </summary>
        public int width { get; set; }

        /// <summary>
        /// height for ppt output
        /// </summary>
        public int height { get; set; }

        /// <summary>
        /// Url of the template to use to generate the slide
        /// </summary>
        public string template_url { get; set; }

        /// <summary>
        /// interface config id to generate the export 
        /// from the global interface config overrides for this export
        /// </summary>
        public Guid? interface_config_global_id { get; set; }
        
        /// <summary>
        /// interface config id to generate the export 
        /// from the brand interface config overrides for this export
        /// </summary>
        public Guid? interface_config_brand_id { get; set; }

    }
}
