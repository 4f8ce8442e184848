namespace Norrotec.SDK.Models.Requests
{
    /// <summary>
    /// Pairs a vision verification kind with the url of the source media.
    /// </summary>
    public class VisionInput
    {
        public VisionVerificationKind vision_verification_kind { get; set; }

        /// <summary>
        /// A url referencing what kind of source media this vision input is refering to.
        /// </summary>
        public string url { get; set; }
    }
}
