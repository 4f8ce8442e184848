using Newtonsoft.Json.Linq;

namespace Norrotec.SDK.Models
{
	/// <summary>
	/// Represents a brand property
	/// </summary>
    public class BrandPropertyBase : SDKModel
    {
        /// <summary>
        /// Null until it is set or deserialized.
        /// </summary>
        public BrandPropertyChoice[] choices { get; set; }

        public BrandPropertyBase()
        {
        }
    }
}
