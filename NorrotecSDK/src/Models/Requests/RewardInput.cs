/*
 * Same shape as RewardGoalInput: one track reward Guid, which is Guid.Empty if never set.
 */
using System;

namespace Norrotec.SDK.Models.Requests
{
    public class RewardInput
    {
        public Guid track_reward_id { get; set; }
    }
}
