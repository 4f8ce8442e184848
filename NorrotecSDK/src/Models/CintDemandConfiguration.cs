using System;
using RestSharp.Deserializers;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Norrotec.SDK.Models
{
    /// <summary>
    /// Configuration info for creating a Cint Demand mission
    /// </summary>
    public class CintDemandConfiguration
    {
        /// <summary>
        /// Class constructor
        /// </summary>
        public CintDemandConfiguration()
        {
            // The three lists start empty so a new configuration can be filled without null
            // checks.
            locales = new List<string>();
            target_groups = new List<CintDemTargetGroup>();
            target_group_ids = new List<string>();
        }

        /// <summary>
        /// Cint project account id
        /// </summary>
        public int account_id { get; set; }

        /// <summary>
        /// Cint project ID
        /// </summary>
        public string project_id { get; set; }

        /// <summary>
        /// Cint project manager ID
        /// </summary>
        public Guid project_manager_id { get; set; }

        /// <summary>
        /// Cint target group ids
        /// </summary>
        public List<string> target_group_ids { get; set; }

        /// <summary>
        /// Cint country data
        /// </summary>
        public CintDemCountry country { get; set; }

        /// <summary>
        /// Cint target groups data
        /// </summary>
        public List<CintDemTargetGroup> target_groups { get; set; }

        /// <summary>
        /// The Fielding Period of the Cint Demand mission
        /// </summary>
        public int field_period { get; set; }

        /// <summary>
        /// The selected locales.
        /// </summary>
        public List<string> locales { get; set; }
    }
}
