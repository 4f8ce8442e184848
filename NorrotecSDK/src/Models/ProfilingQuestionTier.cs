namespace Norrotec.SDK.Models
{
    /// <summary>
    /// Adds no members to ProfilingQuestionTierInfo.
    /// </summary>
    public class ProfilingQuestionTier : ProfilingQuestionTierInfo
    {
        /// <summary>
        /// Constructs an instance of ProfilingQuestionTier
        /// </summary>
        public ProfilingQuestionTier()
        {
        }
    }
}
