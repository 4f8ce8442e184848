using System;

namespace Norrotec.SDK.Models
{
    /// <summary>
    /// parameters block format for video asset export request
    /// </summary>
    public class VideoAssetExportParameters
    {
        /// <summary>
        /// export specified mission_id
        /// </summary>
        public Guid? mission_id { get; set; }

        /// <summary>
        /// export specified  action / step id
        /// </summary>
        public Guid? action_id { get; set; }

        /// <summary>
        /// export specified brand
        /// </summary>
        public Guid brand_id { get; set; }

        /// <summary>
        /// export specified response
        /// </summary>
        public Guid action_response_id { get; set; }

    }
}
