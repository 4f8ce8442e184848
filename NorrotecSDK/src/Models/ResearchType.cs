/*
 * Adds nothing to ResearchTypeInfo and inherits all of its fields and lookups.
 */
using Newtonsoft.Json;

namespace Norrotec.SDK.Models {
	public class ResearchType : ResearchTypeInfo {
	}
}
