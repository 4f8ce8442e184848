/*
 * Holds the single brand identifier sent as export parameters.
 */
using System;

namespace Norrotec.SDK.Models
{
    /*
     * Parameters for Export
     */

    public class ActionListDataExportParameters
    {
        public Guid brand_id { get; set; }
    }
}
