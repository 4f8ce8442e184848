namespace Norrotec.SDK.Models
{
    /// <summary>
    /// Adds no members to ProfilingQuestionConfigurationInfo.
    /// </summary>
    public class ProfilingQuestionConfiguration : ProfilingQuestionConfigurationInfo
    {
        /// <summary>
        /// Constructs an instance of ProfilingQuestionConfiguration
        /// </summary>
        public ProfilingQuestionConfiguration()
        {
        }
    }
}
