/*
 * Describes an upload for one action of one mission and brand, all named by Guid, with string
 * fields for asset type, purpose, name, verb and content type.
 */
using System;

namespace Norrotec.SDK.Models.Requests
{
    public class PrepareUploadInput
    {
        public Guid action_id { get; set; }
        public Guid mission_id { get; set; }
        public Guid brand_id { get; set; }
        public string asset_type { get; set; }
        public string asset_purpose { get; set; }
        public string name { get; set; }
        public string verb { get; set; }
        public string content_type { get; set; }
    }
}
