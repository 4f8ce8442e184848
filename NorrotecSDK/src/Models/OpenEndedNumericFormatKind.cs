namespace Norrotec.SDK.Models
{
    /// <summary>
    /// All possible numeric format kinds.
    /// </summary>
    public enum OpenEndedNumericFormatKind
    {
        /// <summary>
        /// No format.
        /// No thousand separator, decimal separator is `.`
        /// </summary>
        none,

        /// <summary>
        /// Currency.
        /// Uses thousand separator, decimal separator, currency symbol
        /// </summary>
        currency,

        /// <summary>
        /// Percentage.
        /// Uses decimal separator, percent symbol
        /// </summary>
        percentage,

        /// <summary>
        /// Custom format.
        /// Uses thousand separator, decimal separator, currency symbol, percent symbol
        /// </summary>
        custom
    }
}
