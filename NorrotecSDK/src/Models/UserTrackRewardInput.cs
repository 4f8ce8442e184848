/*
 * Input for approving or rejecting a batch of user track rewards, with an optional flag concerning
 * banned approvals.
 */
using System;

namespace Norrotec.SDK.Models
{
    public class UserTrackRewardInput
    {
        public Guid[] user_track_reward_ids { get; set; }
        public bool approve { get; set; }
        public bool? prevent_banned_approvals { get; set; }
    }
}
