using System;
using System.Linq;

namespace Norrotec.SDK.Models
{
    /// <summary>
    /// This represents a filter where the user is required to have a certain mission in the started (unfinished) state
    /// and the user can only start this mission once the condition is met.
    /// </summary>
	public class QueryFilterEntryMissionStarted : QueryFilterEntry
	{
	    public QueryFilterEntryMissionStarted() : base(QueryFilterKind.mission_started)
	    {
	    }

        /// <summary>
        /// The mission to look at.
        /// </summary>
	    public LookupPair mission { get; set; }

        /// <summary>
        /// True means we allow the user to participate if the given mission is in the started state. False means we allow the user to
        /// participate iff the mission is not in the started state (perhaps because it's finished or we want us to do demographics before this
        /// other mission begins).
        /// </summary>
	    public bool started { get; set; }

	    public override bool Satisfied(Mission mission, UserSnapshot snapshot)
	    {
            // A missing mission reference fails the filter in both modes, even when started is
            // false.
            if (this.mission == null) return false;
         
	        // When started is true, the mission must appear in mission_ids_started.
	        if (this.started)
	        {
	            return snapshot.mission_ids_started != null && snapshot.mission_ids_started.Contains(this.mission.id);
	        }

	        // When started is false, a null started list passes, as does a list without the id.
	        return snapshot.mission_ids_started == null || !snapshot.mission_ids_started.Contains(this.mission.id);
	    }

        /// <summary>
        /// Records the referenced mission as a dependency when one is set.
        /// </summary>
        public override MissionDependency ExtractDependencies()
        {
            var d = new MissionDependency();

            if (this.mission != null) d.mission_ids.Add(this.mission.id);

            return d;
        }
    }
}
