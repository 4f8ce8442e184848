using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Norrotec.SDK.Models
{
    /// <summary>
    /// AI Generator Result
    /// </summary>
    public class AISummaryGenerationResult
    {
        /// <summary>
        /// Executive summary
        /// </summary>
        public string executive_summary { get; set; }

        /// <summary>
        /// Key Themes that might include multiple Key learnings
        /// </summary>
        public List<KeyTheme> key_themes { get; set; }

        /// <summary>
        /// Executive summary for the survey
        /// </summary>
        public ExecutiveSurveySummary executive_survey_summary { get; set; }

        /// <summary>
        /// One entry per action with its own summary and themes; stays null unless set.
        /// </summary>
        public List<ActionSummary> action_summaries { get; set; }
    }
    /// <summary>
    /// Executive summary for the survey
    /// </summary>
    public class ExecutiveSurveySummary
    {
        /// <summary>
        /// Recap of the entire survey
        /// </summary>
        public string recap { get; set; }
        /// <summary>
        /// Additional context
        /// </summary>
        public List<string> summary { get; set; }
    }
    /// <summary>
    /// Actions summaries (applicable to Open Ended Questions)
    /// </summary>
    public class ActionSummary
    {
        /// <summary>
        /// Links this summary back to a single action.
        /// </summary>
        public Guid action_id { get; set; }
        public string executive_summary { get; set; }
        public List<KeyTheme> key_themes { get; set; }
    }
}
