using System;
using System.Collections.Generic;

namespace Norrotec.SDK.Models
{
    /// <summary>
    /// parameters block format for ppt export request
    /// </summary>
    public class PowerPointDataExportParameters
    {
        /// <summary>
        /// export specified brand
        /// </summary>
        public Guid brand_id { get; set; }
        /// <summary>
        /// The id of the mission (project)
        /// </summary>
        public Guid mission_id { get; set; }
        /// <summary>
        /// The survey step containing the word cloud.
        /// If not specified, the PowerPoint will export from the net new output
        /// </summary>
        public Guid? action_id { get; set; }
        /// <summary>
        /// The hex color of the main color in the gradient for the powerpoint
        /// </summary>
        public string gradient_start_color_hex { get; set; }
        /// <summary>
        /// The width of the image to fetch from attached presentation
        /// </summary>
        public int width { get; set; }

        /// <summary>
        /// The height of the image to fetch from the attached presentation 
        /// </summary>
        public int height { get; set; }

		/// <summary>
		/// export version, if needed
		/// </summary>
		public string export_version { get; set; }

        
        /// <summary>
        /// Url of the template to use to generate the slide
        /// </summary>
        public string template_url { get; set; }
        /// <summary>
        /// The keys are the action ids, and the values are the responses to exclude from the word cloud
        /// </summary>
        public Dictionary<Guid, List<string>> action_word_cloud_exclusions { get; set; }

        /// <summary>
        /// include gender cross tabs
        /// </summary>
        public bool include_gender_cross_tabs { get; set; }

        /// <summary>
        /// include age cross tabs
        /// </summary>
        public bool include_age_cross_tabs { get; set; }

        /// <summary>
        /// user id that triggered the export
        /// </summary>
        public Guid? user_id { get; set; }

        /// <summary>
        /// stamp utc that triggered the export
        /// </summary>
        public DateTime? stamp_utc { get; set; }
    }
}
