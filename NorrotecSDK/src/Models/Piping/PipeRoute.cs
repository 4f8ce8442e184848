/*
 * Describes a pipe's path from a source mission and action, including that action's kind and
 * priority, to a target mission and action, along with the pipe kind and location.
 */
using System;

namespace Norrotec.SDK.Models.Piping
{
    public class PipeRoute
    {
        public PipeKind pipe_kind { get; set; }
        public string pipe_location { get; set; }
        public Guid source_mission_id { get; set; }
        public Guid source_action_id { get; set; }
        public ActionKind source_action_kind { get; set; }
        public int source_action_priority { get; set; }
        public Guid target_mission_id { get; set; }
        public Guid target_action_id { get; set; }
    }
}
