/*
 * Passes a user by whether the mission named in the mission property is in their done list, and
 * reports that mission as a dependency.
 */
using System.Linq;
using Newtonsoft.Json;

namespace Norrotec.SDK.Models
{
    public class QueryFilterEntryMissionCompleted : QueryFilterEntry
    {
        public QueryFilterEntryMissionCompleted() : base(QueryFilterKind.mission_completed)
        { }

        public LookupPair mission { get; set; }

        /// <summary>
        /// is completed
        /// </summary>
        public bool completed { get; set; }


        /// <summary>
        /// Check if it satisfies the filter
        /// </summary>
        /// <returns></returns>
        public override bool Satisfied(Mission mission, UserSnapshot snapshot)
        {
            // The Mission parameter hides the property of the same name, so this.mission is needed
            // to reach the LookupPair; the parameter itself is unused.
            if (this.mission == null)
            {
                return false;
            }

            // When completed is false, a null done list counts as not done and passes.
            if (completed)
            {
                return snapshot.mission_ids_done != null && snapshot.mission_ids_done.Contains(this.mission.id);
            }

            // or if not done
            return snapshot.mission_ids_done == null || !snapshot.mission_ids_done.Contains(this.mission.id);
        }

        public override MissionDependency ExtractDependencies()
        {
            MissionDependency dep = new MissionDependency();

            if (mission != null)
            {
                dep.mission_ids.Add(mission.id);
            }

            return dep;
        }


    }
}
