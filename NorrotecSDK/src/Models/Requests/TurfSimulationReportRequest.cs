/*
 * Identifies a mission and action; interface_config_brand_id is optional and null when omitted.
 */
using System;

namespace Norrotec.SDK.Models.Requests
{
    public class TurfSimulationReportRequest
    {
        public Guid mission_id { get; set; }

        public Guid action_id { get; set; }

        public Guid? interface_config_brand_id { get; set; }
    }
}
