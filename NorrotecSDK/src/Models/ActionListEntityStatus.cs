namespace Norrotec.SDK.Models
{
    /// <summary>
    /// Models the status of an action list.
    /// </summary>
    public enum ActionListEntityStatus
    {
        /// <summary>The survey is being created.</summary>
        creating = 0,
        /// <summary>The survey might be currently approving for some functionality.</summary>
        approving = 1,
        /// <summary>The survey is active and recieving new responses.</summary>
        active = 2,
        /// <summary>The survey is complete and not accepting new responses.</summary>
        complete = 3,
        /// <summary>The survey is pre-launch.</summary>
        pre_launch = 4,
        /// <summary>The survey has been paused by the owner.</summary>
        paused = 5,
        /// <summary>The survey is not active.</summary>
        not_active = 6,
        /// <summary>The survey has been halted by the system.</summary>
        halted = 7,
        /// <summary>The survey is closed.</summary>
        closed = 8,
        ///<summary>The survey can be completed by the owner; still accepting satisfactions, but cannot receive more responses</summary>
        can_complete = 9,
        /// <summary>
        /// The mission has stopped accepting responses and awaiting for the owner to complete or refill.
        /// QuestionGridRank has taken all possible ranking on the current screen and awaiting the change on grids in mission.
        /// </summary>
        reviewable = 10,
    }
}
