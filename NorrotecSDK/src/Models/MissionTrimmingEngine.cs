namespace Norrotec.SDK.Models
{
    /// <summary>
    /// Domain of mission trimming engines.
    /// </summary>
    public enum MissionTrimmingEngine
    {
        /// <summary>
        /// No routing engines available set.
        /// </summary>
        none = 0,

        /// <summary>
        /// Basic routing algorithm, routes user to the lowest priority quota that is still accepting.
        /// </summary>
        basic = 1,

        /// <summary>
        /// Hill climb algorithm tries to figure out what has maximum value on it and then routes the user to that quota bucket.
        /// </summary>
        hill_climb = 2,
    }
}
