/*
 * Reports the points awarded with their code, the user's point total and a slim track reward.
 */
namespace Norrotec.SDK.Models
{
    public class InteractionResultDetail
    {
        public int user_total_points { get; set; }
        public int points_awarded { get; set; }
        public string points_awarded_code { get; set; }
        public UserTrackRewardSlim user_track_reward { get; set; }
    }
}
