/*
 * Groups the track reward name, disclaimer, category and two flags with a rewards array of
 * RewardPair entries, each giving a user or email and points.
 */
namespace Norrotec.SDK.Models.Requests
{
    public class AggregateRewardInput
    {
        public string track_reward_name { get; set; }
        public string track_disclaimer { get; set; }
        public RewardCategory reward_category { get; set; }
        public bool ignore_verification { get; set; }
        public bool enable_all_points { get; set; }

        public RewardPair[] rewards { get; set; }
    }
}
