/*
 * Adds user and mission ids to a saved pipe response, along with two JSON strings that JsonIgnore
 * hides from Newtonsoft.Json.
 */
using System;
using Newtonsoft.Json;

namespace Norrotec.SDK.Models {
	public class SavedPipeResponse : SavedPipeResponseInfo {

		[JsonIgnore]
		public virtual string response_json { get; set; }

		[JsonIgnore]
		public virtual string piped_answers_json { get; set; }

		public Guid user_id { get; set; }
		public Guid mission_id { get; set; }
	}
}
