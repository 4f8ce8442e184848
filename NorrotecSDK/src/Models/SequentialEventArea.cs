namespace Norrotec.SDK.Models
{
    /// <summary>
    /// Models a sequential event area.
    /// </summary>
    public enum SequentialEventArea
    {
        /// <summary>Not active.</summary>
        not_active,

        /// <summary>The mission area.</summary>
        mission,
    }
}
