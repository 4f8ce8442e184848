/*
 * A query filter of kind mission_audience that matches when the id of its lookup value equals the
 * external audience id in the context. ExtractDependencies returns null.
 */
using System.Linq;

namespace Norrotec.SDK.Models {
	public class QueryFilterEntryMissionAudience : QueryFilterEntry {
		public QueryFilterEntryMissionAudience() : base(QueryFilterKind.mission_audience) {
		}

		public LookupPair value { get; set; }

		// Mission Lookup Methods
		public override MissionDependency ExtractDependencies() {
			return null;
		}
		/// <summary>
		/// Returns false when value or context is null. Otherwise the result depends only on value
		/// and context, not on the mission or the snapshot.
		/// </summary>
		public override bool Satisfied(Mission mission, UserSnapshot snapshot, QueryFilterContext context) {
			if (value == null) return false;
			if (context == null) return false;
			return value.id == context.external_audience_id;
		}
	}
}
