/*
 * Reply envelope in which Data holds per-user counters: gift cards redeemed, rewards state,
 * streaks, total taps, and four challenge slots, each with progress, status and taps. ErrorCode
 * and Success report the outcome of the call.
 */
using System;

namespace Norrotec.Native.Models
{
    public class PersonaResponse
    {
        public PersonaResponse()
        {
        }


        /// <summary>
        /// Data can be null, and nothing here ties its presence to Success.
        /// </summary>
        public PersonaResponseData Data { get; set; }

        public int ErrorCode { get; set; }

        public bool Success { get; set; }
    }
    public class PersonaResponseData
    {
        public PersonaResponseData()
        {
        }

        public string user_id { get; set; }
        public bool update_required { get; set; }

        /// <summary>
        /// Nullable counts and timestamps can be absent, while plain int counters stay zero unless
        /// set.
        /// </summary>
        public int? gift_cards_redeemed { get; set; }

        public RewardsType rewards_beta { get; set; }

        public DateTimeOffset? rewards_beta_start_date { get; set; }

        public int streak_current_count { get; set; }

        public DateTimeOffset? streak_current_timestamp { get; set; }

        public int streak_longest_count { get; set; }

        public DateTimeOffset? streak_longest_timestamp { get; set; }

        public int taps_total { get; set; }

        /// <summary>
        /// Challenges are flattened into numbered fields 1 to 4 rather than a collection, so adding
        /// a fifth challenge means adding three more properties.
        /// </summary>
        public int challenge_1_progress { get; set; }

        public ChallengeStatus challenge_1_status { get; set; }

        public int challenge_1_taps { get; set; }

        public int challenge_2_progress { get; set; }

        public ChallengeStatus challenge_2_status { get; set; }

        public int challenge_2_taps { get; set; }

        public int challenge_3_progress { get; set; }

        public ChallengeStatus challenge_3_status { get; set; }

        public int challenge_3_taps { get; set; }

        public int challenge_4_progress { get; set; }

        public ChallengeStatus challenge_4_status { get; set; }

        public int challenge_4_taps { get; set; }
    }
}
