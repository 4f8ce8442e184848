namespace Norrotec.SDK.Models
{
    /// <summary>
    /// Adds no members to ProjectLabelInfo.
    /// </summary>
    public class ProjectLabel : ProjectLabelInfo
    {
        /// <summary>
        /// Constructs an instance of ProjectLabel
        /// </summary>
        public ProjectLabel()
        {
        }
    }
}
