namespace Norrotec.SDK.Models
{
    /// <summary>
    /// The source of the action list, a mission or tracker.
    /// </summary>
    public enum ActionListEntitySourceKind
    {
        /// <summary>
        /// This action list belongs to a mission.
        /// We would have a mission_id for the source_id
        /// </summary>
        mission = 0,

        /// <summary>
        /// This action list belongs to a tracker.
        /// We would have a tracker_id for the source_id
        /// </summary>
        tracker
    }
}
