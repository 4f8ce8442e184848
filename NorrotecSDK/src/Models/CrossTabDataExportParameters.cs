using Norrotec.SDK.Models.Requests;

namespace Norrotec.SDK.Models
{
    /// <summary>
    /// parameters block format for crosstab export request
    /// </summary>
    public class CrossTabDataExportParameters
    {
        /// <summary>
        /// cross tab input columns/rows to put in csv
        /// </summary>
        public CrossTabInput crosstab_input { get; set; }
        /// <summary>
        /// whether we put total responses at the top of the csv
        /// </summary>
        public bool concepts_only { get; set; }
        /// <summary>
        /// if export version use this logic
        /// </summary>
        public string export_version { get; set; }
    }
}
