namespace Norrotec.SDK.Models
{
    /// <summary>
    /// Adds no members to PromotionProgramInfo.
    /// </summary>
    public class PromotionProgram : PromotionProgramInfo
    {
        /// <summary>
        /// Constructs an instance of PromotionProgram
        /// </summary>
        public PromotionProgram()
        {
        }
    }
}
