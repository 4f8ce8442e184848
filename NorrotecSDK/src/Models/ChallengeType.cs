namespace Norrotec.SDK.Models
{
    /// <summary>ChallengeType</summary>
    public enum ChallengeType
    {
        /// <summary>mission</summary>
        mission,

        /// <summary>streak</summary>
        streak,

        /// <summary>streak_infinite</summary>
        streak_infinite,
    }
}
