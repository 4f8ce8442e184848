using Newtonsoft.Json;

namespace Norrotec.SDK.Models
{
    /// <summary>
    /// List of supported Cint Demand questions that can be used in Cint Demand missions
    /// </summary>
    public class CintDemQuestion : CintDemQuestionInfo
    {
        /// <summary>
        /// Class constructor
        /// </summary>
        public CintDemQuestion()
        {
        }

    } // public class CintDemQuestion : CintDemQuestionInfo
} // namespace Norrotec.SDK.Models
