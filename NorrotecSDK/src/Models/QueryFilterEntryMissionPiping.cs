using System;
using System.Linq;

namespace Norrotec.SDK.Models
{
    /// <summary>
    /// This filter entry will ensure that the user has started and completed another mission before being eligible for this mission
    /// </summary>
    public class QueryFilterEntryMissionPiping : QueryFilterEntry
    {
        public QueryFilterEntryMissionPiping() : base(QueryFilterKind.mission_piping)
        {
        }

        /// <summary>
        /// Id of the mission that must be both started and done; when null, Satisfied always
        /// returns false.
        /// </summary>
        public LookupPair mission { get; set; }

        /// <summary>
        /// Requires the referenced id in both the started and the done lists; a null list on the
        /// snapshot counts as not containing it.
        /// </summary>
        public override bool Satisfied(Mission mission, UserSnapshot snapshot)
        {
            if (this.mission == null) return false;

            return snapshot.mission_ids_started != null && snapshot.mission_ids_started.Contains(this.mission.id) &&
                   snapshot.mission_ids_done != null && snapshot.mission_ids_done.Contains(this.mission.id);
        }

        /// <summary>
        /// Reports the referenced mission so its dependency is recorded; with no mission set, the
        /// dependency set stays empty.
        /// </summary>
        public override MissionDependency ExtractDependencies()
        {
            var d = new MissionDependency();

            if (this.mission != null) d.mission_ids.Add(this.mission.id);
            
            return d;
        }
    }
}
