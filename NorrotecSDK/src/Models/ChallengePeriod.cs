namespace Norrotec.SDK.Models
{
    /// <summary>ChallengePeriod</summary>
    public enum ChallengePeriod
    {
        /// <summary>daily</summary>
        daily,

        /// <summary>weekly</summary>
        weekly,

        /// <summary>monthly</summary>
        monthly,
    }
}
