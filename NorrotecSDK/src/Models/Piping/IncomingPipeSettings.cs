using System;

namespace Norrotec.SDK.Models.Piping
{
    /// <summary>
    /// The relevant information needed to search for a pipe in our system.
    /// </summary>
    public class IncomingPipeSettings
    {
        /// <summary>
        /// Denotes if this kind of pipe is being used for tagging & exclusion, or if it is being piped to be stored as an answer value.
        /// </summary>
        public PipeKind pipe_kind { get; set; }
        /// <summary>
        /// Together with the source mission and action, this locates the pipe being searched for.
        /// </summary>
        public string pipe_location { get; set; }
        public Guid source_mission_id { get; set; }
        public Guid source_action_id { get; set; }
        /// <summary>
        /// True drops options where the user typed their own value.
        /// </summary>
        public bool exclude_user_provided_value_options { get; set; }
        public bool exclude_none_options { get; set; }
    }
}
