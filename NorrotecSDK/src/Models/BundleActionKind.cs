namespace Norrotec.SDK.Models
{
    /// <summary>BundleActionKind</summary>
    public enum BundleActionKind
    {
        /// <summary>norrotec_pro</summary>
        norrotec_pro,

        /// <summary>web_visit</summary>
        web_visit,

        /// <summary>bazaar_voice</summary>
        bazaar_voice,

        /// <summary>photo_acquisition</summary>
        photo_acquisition,

        /// <summary>open_ended</summary>
        open_ended,
    }
}
