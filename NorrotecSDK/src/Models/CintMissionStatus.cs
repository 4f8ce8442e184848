namespace Norrotec.SDK.Models
{
    /// <summary>CintMissionStatus</summary>
    public enum CintMissionStatus
    {
        /// <summary>new_survey</summary>
        new_survey,

        /// <summary>live_survey</summary>
        live_survey,

        /// <summary>paused_survey</summary>
        paused_survey,

        /// <summary>complete_survey</summary>
        complete_survey,

        /// <summary>closed_survey</summary>
        closed_survey,

        /// <summary>halted_survey</summary>
        halted_survey,
    }
}
