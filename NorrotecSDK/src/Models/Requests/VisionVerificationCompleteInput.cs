using System;

namespace Norrotec.SDK.Models.Requests
{
    /// <summary>
    /// Marks every listed vision verification as verified; an empty array marks nothing.
    /// </summary>
    public class VisionVerificationCompleteInput
    {
        /// <summary>
        /// A list of vision_verification_ids that were completed and are now being marked as verified by our computer vision tool
        /// </summary>
        public Guid[] vision_verification_ids { get; set; }
    }
}
