/*
 * A query filter of kind mission_cleaned. It depends on the parent mission named in its value, and
 * it fails its target mission for users whose snapshot lists that parent as cleaned.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Norrotec.SDK.Models {
	public class QueryFilterEntryMissionCleaned : QueryFilterEntry {
		public QueryFilterEntryMissionCleaned() : base(QueryFilterKind.mission_cleaned) {
		}

		public LookupPair value { get; set; }

		// Mission Lookup Methods
		public override MissionDependency ExtractDependencies() {
			// Collects parent_id when set; a value with no parent_id yields an empty dependency.
			return new MissionDependency() {
				mission_ids = value.parent_id.HasValue ? new HashSet<Guid>() { value.parent_id.Value } : new HashSet<Guid>()
			};
		}
		/// <summary>
		/// Expects value, mission and snapshot to be non-null. For example, with value id A and
		/// parent P: mission B passes; mission A passes unless P is in mission_ids_cleaned; with no
		/// parent, mission A fails.
		/// </summary>
		public override bool Satisfied(Mission mission, UserSnapshot snapshot, QueryFilterContext context) {
			if (mission.mission_id != value.id) return true;
			if (!value.parent_id.HasValue) return false;
			if (snapshot.mission_ids_cleaned == null) return true;
			return !snapshot.mission_ids_cleaned.Contains(value.parent_id.Value);
		}
	}
}
