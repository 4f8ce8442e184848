using System.Collections.Generic;

namespace Norrotec.SDK.Models.Requests
{
    /// <summary>
    /// Used to create show reel for a user
    /// </summary>
    public class VideoShowReelRequestInput
    {
        /// <summary>
        /// Starts with an empty list so callers can add assets without a null check.
        /// </summary>
        public VideoShowReelRequestInput()
        {
            assets = new List<VideoShowReelAssetInfo>();
        }

        public List<VideoShowReelAssetInfo> assets { get; set; }
    }
}
