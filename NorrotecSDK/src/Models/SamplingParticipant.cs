/*
 * Extends SamplingParticipantInfo with two string logs of assigned bundles and targets.
 */
namespace Norrotec.SDK.Models
{
    public class SamplingParticipant : SamplingParticipantInfo
    {
        public virtual string bundles_assigned_log { get; set; }

        public virtual string targets_assigned_log { get; set; }
    }
}
