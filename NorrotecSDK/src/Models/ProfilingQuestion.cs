namespace Norrotec.SDK.Models
{
    /// <summary>
    /// Adds nothing to ProfilingQuestionInfo; it exists as the concrete type used by nested
    /// references.
    /// </summary>
    public class ProfilingQuestion : ProfilingQuestionInfo
    {
        /// <summary>
        /// Constructs an instance of ProfilingQuestion
        /// </summary>
        public ProfilingQuestion()
        {
        }
    }
}
