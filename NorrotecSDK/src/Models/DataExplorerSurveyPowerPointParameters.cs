using System.Collections.Generic;

namespace Norrotec.SDK.Models
{
    /// <summary>
    /// Groups the slides for a survey with one shared template URL.
    /// </summary>
    public class DataExplorerSurveyPowerPointParameters
    {
        /// <summary>
        /// parameters of each slide to generate
        /// </summary>
        public List<DataExplorerPowerPointParameters> dataExplorerPowerPointParameters { get; set; }

        /// <summary>
        /// Url of the template to use to generate the slide
        /// </summary>
        public string template_url { get; set; }
    }
}
