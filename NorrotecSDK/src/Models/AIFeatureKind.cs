namespace Norrotec.SDK.Models
{
    /// <summary>AIFeatureKind</summary>
    public enum AIFeatureKind
    {
        /// <summary>screener_generator</summary>
        screener_generator,

        /// <summary>survery_summary_generator</summary>
        survery_summary_generator,
    }
}
