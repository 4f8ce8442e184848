/*
 * Full track challenge model, plus a typed configuration whose mission part holds a required
 * mission count.
 */
using Newtonsoft.Json;

namespace Norrotec.SDK.Models
{
    public class TrackChallenge : TrackChallengeInfo
    {
        public TrackChallenge()
        {
        }

        /// <summary>
        /// Newtonsoft skips this raw configuration text when it reads or writes JSON.
        /// </summary>
        [JsonIgnore]
        public virtual string track_challenge_configuration_json { get; set; }
    }

    public class TrackChallengeConfiguration
    {
        public MissionChallengeConfiguration mission { get; set; }
    }

    public class MissionChallengeConfiguration
    { 
        public int required_mission_count { get; set; }
    }
} //  end of namespace
