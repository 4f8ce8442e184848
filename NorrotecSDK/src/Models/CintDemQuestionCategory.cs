using Newtonsoft.Json;

namespace Norrotec.SDK.Models
{
    /// <summary>
    /// List of Cint question categories
    /// </summary>
    public class CintDemQuestionCategory : CintDemQuestionCategoryInfo
    {
        /// <summary>
        /// Class constructor
        /// </summary>
        public CintDemQuestionCategory()
        {
        }

    } // public class CintDemQuestionCategory : CintDemQuestionCategoryInfo
} // namespace Norrotec.SDK.Models
