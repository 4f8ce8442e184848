/*
 * Holds the optional audience id and audience-source id tied to a mission response.
 */
using System;
using Newtonsoft.Json;

namespace Norrotec.SDK.Models {
	public class MissionResponseAudienceData {
		public Guid? mission_audience_id { get; set; }
		public Guid? mission_audience_source_id { get; set; }
	}
}
