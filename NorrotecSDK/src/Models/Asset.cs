/*
 * Asset adds nothing to AssetInfo. AssetData carries read and download links, a transcript and
 * thumbnails keyed by string.
 */
using System;
using System.Collections.Generic;

namespace Norrotec.SDK.Models
{
    public class Asset : AssetInfo
    {
    }

    public class AssetData
    {
        public AssetData()
        {
            // Starting thumbs as an empty dictionary lets entries be added without a null check.
            this.thumbs = new Dictionary<string, AssetThumbData>();
        }

        public Dictionary<string, AssetThumbData> thumbs { get; set; }
        public System.Guid asset_id { get; set; }
        public string read_url { get; set; }

        public string download_url { get; set; }

        public AssetTranscript asset_transcript { get; set; }

    }
}
