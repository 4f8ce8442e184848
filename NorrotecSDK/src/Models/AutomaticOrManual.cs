namespace Norrotec.SDK.Models
{
    /// <summary>
    /// Weather a piece goes to automatic or manual.
    /// </summary>
    public enum AutomaticOrManual
    {
        /// <summary>
        /// Fulfilled automatically.
        /// </summary>
        automatic,

        /// <summary>
        /// Fulfilled manually.
        /// </summary>
        manual,
    }
}
