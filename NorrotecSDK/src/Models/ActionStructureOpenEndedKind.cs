namespace Norrotec.SDK.Models
{
    /// <summary>
    /// Action structure open ended kind.
    /// </summary>
    public enum ActionStructureOpenEndedKind
    {
        /// <summary>
        /// Text answer.
        /// </summary>
        text,

        /// <summary>
        /// Numeric answers.
        /// </summary>
        numeric
    }
}
