using Newtonsoft.Json.Linq;

namespace Norrotec.SDK.Models
{
	/// <summary>
	/// Represents a choice of a brand property
	/// </summary>
    public class BrandPropertyChoice : BrandPropertyChoiceInfo
    {
        /// <summary>
        /// Adds no members to BrandPropertyChoiceInfo.
        /// </summary>
        public BrandPropertyChoice()
        {
        }
    }
}
