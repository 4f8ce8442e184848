namespace Norrotec.SDK.Models
{
    /// <summary>
    /// Adds no members to ProjectUserInfo.
    /// </summary>
    public class ProjectUser : ProjectUserInfo
    {
        /// <summary>
        /// Constructs an instance of ProjectUser
        /// </summary>
        public ProjectUser()
        {
        }
    }
}
