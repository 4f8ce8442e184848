namespace Norrotec.SDK.Models.Piping
{
    /// <summary>
    /// The state of the pipe used for assignments in the mission editor.
    /// </summary>
    public enum PipingFilterEngineKind
    {
        /// <summary>
        /// Meaning that distribution of users being filtered are evenly distributed.
        /// </summary>
        random,

        /// <summary>
        /// Meaning that it will favor sending users that bucket currently has the least amount fills.
        /// </summary>
        least_fill
    }
}
