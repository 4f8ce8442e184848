using System;

namespace Norrotec.SDK.Models
{
    /// <summary>
    /// Object that reports info about actions
    /// </summary>
    public class ActionRouteInfo
    {
        /// <summary>
        /// The brand for the action
        /// </summary>
        public Guid brand_id { get; set; }

        /// <summary>
        /// The mission for the action
        /// </summary>
        public Guid mission_id { get; set; }
    }
}
