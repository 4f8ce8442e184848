namespace Norrotec.SDK.Models
{
    /// <summary>
    /// Adds no members to ProjectInfo.
    /// </summary>
    public class Project : ProjectInfo
    {
        /// <summary>
        /// Constructs an instance of Project
        /// </summary>
        public Project()
        {
        }
    }
}
