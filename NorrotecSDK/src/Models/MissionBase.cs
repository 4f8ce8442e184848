/*
 * Adds arrays of lookup pairs for brand folder names and research type names to SDKModel.
 */
using Newtonsoft.Json;

namespace Norrotec.SDK.Models {
	public class MissionBase : SDKModel {
		public LookupPair[] brand_folder_name { get; set; }
		public LookupPair[] research_type_name { get; set; }
	}
}
