/*
 * Progress toward a track challenge, counted as a number of missions.
 */
namespace Norrotec.SDK.Models
{
    public class MissionTrackChallengeProgress
    {
        public int mission_count { get; set; }

        public MissionTrackChallengeProgress()
        {
        }
    }
}
