namespace Norrotec.SDK.Models
{
    /// <summary>ActionStatus</summary>
    public enum ActionStatus
    {
        /// <summary>creating</summary>
        creating,

        /// <summary>approving</summary>
        approving,

        /// <summary>active</summary>
        active,

        /// <summary>complete</summary>
        complete = 4,
    }
}
