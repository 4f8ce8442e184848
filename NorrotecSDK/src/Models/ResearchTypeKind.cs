namespace Norrotec.SDK.Models
{
    /// <summary>
    /// Defines the kind of structure setup to the task.
    /// </summary>
    public enum ResearchTypeKind
    {
        /// <summary>
        /// Mission structure.
        /// </summary>
        mission,

        /// <summary>
        /// Tracker structure.
        /// "may not work" func reasons: participant research type using tracker endpoints, action lists originating from a mission
        /// </summary>
        tracker,

        /// <summary>
        /// ALL
        /// </summary>
        all
    }
}
