/*
 * Names a mission and action; action_response_ids is a single string, not an array.
 */
using System;

namespace Norrotec.SDK.Models.Requests
{
    public class VideoAssetReportRequest
    {
        public Guid mission_id { get; set; }

        public Guid action_id { get; set; }

        public String action_response_ids { get; set; }
    }

}
