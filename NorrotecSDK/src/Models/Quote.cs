/*
 * Quoted text paired with a string reference to its source.
 */
using Newtonsoft.Json;

namespace Norrotec.SDK.Models {
	public class Quote {
		public string source_reference_id { get; set; }
		public string text { get; set; }
	}
}
