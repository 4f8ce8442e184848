namespace Norrotec.SDK.Models
{
    /// <summary>
    /// Models a statistic object type.
    /// </summary>
    public enum StatisticObjectType
    {
        /// <summary>nothing..</summary>
        not_active = 0,

        /// <summary>A step in mission..</summary>
        mission,

        /// <summary>An action in mission..</summary>
        action,

        /// <summary>An answer in mission..</summary>
        answer,
    }
}
