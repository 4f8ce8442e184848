using System;
using System.Collections.Generic;

namespace Norrotec.SDK.Models
{
    /// <summary>
    /// Parameters for one Data Explorer Excel export, covering the table, the sort and any
    /// interface config overrides.
    /// </summary>
    public class DataExplorerExcelParameters
    {
        /// <summary>
        /// global interface config overrides for this export
        /// </summary>
        public Guid? interface_config_global_id { get; set; }
        /// <summary>
        /// brand interface config overrides for this export
        /// </summary>
        public Guid? interface_config_brand_id { get; set; }
        /// <summary>
        /// json request for data explorer
        /// </summary>
        public string json_request { get; set; }
        /// <summary>
        /// The mission id associated with this survey step
        /// </summary>
        public Guid mission_id { get; set; }
        /// <summary>
        /// The survey step id associated with this survey step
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
        /// export version, if needed
        /// </summary>
        public string export_version { get; set; }

        /// <summary>
        /// Url of the survey
        /// </summary>
        public string url { get; set; }

        /// <summary>
        /// To sort the table ascendingly ot not
        /// </summary>
        public bool ascending { get; set; }

        /// <summary>
        /// The column to sort the table by
        /// </summary>
        public string sort_column { get; set; }
    }

    /// <summary>
    /// Groups several Excel parameter sets into a single export.
    /// </summary>
    public class DataExplorerSurveyExcelParameters
    {
        /// <summary>
        /// Starts as an empty list, so the property is not null unless a caller sets it to null.
        /// </summary>
        public List<DataExplorerExcelParameters> parameters { get; set; } = new List<DataExplorerExcelParameters>();        
    }

   
}
