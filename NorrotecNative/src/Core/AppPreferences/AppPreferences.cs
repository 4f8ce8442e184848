/*
 * Holds the app's preference values as plain settable properties with defaults; no member here
 * reads or writes them anywhere.
 */
using System;
using Xamarin.Essentials;

namespace Norrotec.Native.Core.AppPreferences
{
    public class AppPreferences
    {
        public AppPreferences()
        {
        }

        /// <summary>
        /// Stays null until a prompt time is assigned.
        /// </summary>
        public DateTimeOffset? last_prompt_timeoffset { get; set; }
        public bool has_first_prompt_been_seen { get; set; } =  false;
        public bool has_user_rated_app { get; set; } = false;
        public string last_synced_version { get; set; } = null;
        /// <summary>
        /// Has no initializer, so it starts as false like any bool.
        /// </summary>
        public bool does_user_want_prompt { get; set; }

        public bool has_prompted_for_push_notifications { get; set; } = false;
        public bool has_shown_push_notification_popup { get; set; } = false;

        /// <summary>
        /// Nullable, so an unset value stays distinct from both true and false.
        /// </summary>
        public bool? is_production { get; set; } = null;


        public bool has_started_sms_verification { get; set; } = false;
        public bool has_sent_verification_code { get; set; } = false;

        public DateTime? verification_code_sent_date { get; set; } = null;
        public string sms_verification_phone_number { get; set; } = null;

        public bool force_cache_refresh_on_next_run { get; set; } = false;

        public string referral_token { get; set; } = null;


    }
}
