namespace Norrotec.SDK.Models
{
    /// <summary>
    /// Adds no members to PromotionProgramUserInfo.
    /// </summary>
    public class PromotionProgramUser : PromotionProgramUserInfo
    {
        /// <summary>
        /// Constructs an instance of PromotionProgramUser
        /// </summary>
        public PromotionProgramUser()
        {
        }
    }
}
