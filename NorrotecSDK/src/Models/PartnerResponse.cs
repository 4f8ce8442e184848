using System;
using RestSharp;
using Newtonsoft.Json;


namespace Norrotec.SDK.Models
{
    /// <summary>
    /// Adds reward shipping details to a partner response. PartnerResponseInfo already reports
    /// types and sort names for both of these fields.
    /// </summary>
    public class PartnerResponse : PartnerResponseInfo
    {  
        /// <summary>
        /// Null until the reward has been shipped.
        /// </summary>
        public virtual System.Nullable<System.DateTime> point_shipped_utc { get; set; } // When this reward was shipped
        public virtual string point_ship_log { get; set; } // Log of failures to ship this reward, if applicable
    }
}
