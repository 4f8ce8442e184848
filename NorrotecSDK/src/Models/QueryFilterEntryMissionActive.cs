/*
 * Restricts missions of one kind to a list of active mission ids and lets every other mission
 * through.
 */
using System;
using Newtonsoft.Json;

namespace Norrotec.SDK.Models
{
    public class QueryFilterEntryMissionActive : QueryFilterEntry
    {
        public QueryFilterEntryMissionActive() : base(QueryFilterKind.mission_active)
        {

        }

        public MissionKind? mission_kind { get; set; }

        public Guid[] active_mission_ids { get; set; }

        public override MissionDependency ExtractDependencies()
        {
            return null;
        }

        public override bool Satisfied(Mission mission, UserSnapshot snapshot)
        {
            // A null mission, or one whose kind differs from mission_kind, skips the check and
            // passes.
            if (mission != null && (mission.mission_kind == mission_kind))
            {
                if (this.active_mission_ids == null)
                {
                    // A null id list fails every mission of the matching kind.
                    return false;
                }
                return Array.IndexOf(this.active_mission_ids, mission.mission_id) >= 0;
            }
            return true;
        }
    }
}
