using System;

namespace Norrotec.SDK.Models
{
    /// <summary>
    /// reports data operation parameters 
    /// </summary>
    public class ReportsDataOperationParameters
    {

        /// <summary>
        /// report to run, is a guid
        /// </summary>
        public Guid report_id { get; set; }

        /// <summary>
        /// all the bindings for the execution of this reports data operation
        /// </summary>
        public string[] parameter_values { get; set; }
    }
}
