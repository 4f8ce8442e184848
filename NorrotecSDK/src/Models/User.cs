/*
 * Extends UserInfo with account fields. These cover phone and email confirmation tokens and times,
 * the stored password and salt strings, password reset state, last login details, terms and GDPR
 * acceptance, referral and campaign attribution, moderation and verification timestamps, a login
 * token, and lockout expiry. It also holds tags, notification preferences and children details as
 * arrays. It declares no GetFieldType or GetSortField, so those come from its base classes.
 */
using Newtonsoft.Json;
using System;

namespace Norrotec.SDK.Models
{
    public class User : UserInfo
    {
        public virtual String phone_confirm_token { get; set; }

        public virtual DateTime? phone_confirm_utc { get; set; }

        public virtual String encrypted_password { get; set; }

        public virtual String salt { get; set; }

        public virtual String email_confirm_token { get; set; }

        public virtual DateTime? email_confirm_utc { get; set; }

        public virtual Boolean password_reset_client { get; set; }

        public virtual String password_reset_token { get; set; }

        public virtual DateTime? password_reset_utc { get; set; }

        public virtual String last_login_agent { get; set; }

        public virtual String last_login_ip_address { get; set; }

        public virtual String last_login_location { get; set; }

        public virtual String status_notes { get; set; }

        public virtual DateTime? tos_utc { get; set; }

        public virtual DateTime? gdpr_accept_utc { get; set; }

        public virtual String registered_device_os { get; set; }

        public virtual String tos_proof { get; set; }

        public virtual String referrer { get; set; }

        /// <summary>
        /// Eight string fields: the acquisition source plus the campaign source, medium, name,
        /// terms, content and two misc slots.
        /// </summary>
        public virtual String acquisition_source { get; set; }
        public virtual String campaign_source { get; set; }
        public virtual String campaign_medium { get; set; }
        public virtual String campaign_name { get; set; }
        public virtual String campaign_terms { get; set; }
        public virtual String campaign_content { get; set; }
        public virtual String campaign_misc_one { get; set; }
        public virtual String campaign_misc_two { get; set; }

        public virtual DateTime? moderated_utc { get; set; }

        public virtual DateTime? identity_verified_utc { get; set; }

        public virtual DateTime? mfa_verified_utc { get; set; }

        public virtual DateTime? password_changed_utc { get; set; }

        public virtual String active_directory_identifier { get; set; }

        public virtual String moderator_notes { get; set; }

        public virtual DateTime? last_status_changed_utc { get; set; }

        public virtual DateTime? onboarding_changed_utc { get; set; }

        public virtual String login_token { get; set; }

        public virtual DateTime? login_token_expire_utc { get; set; }
        public virtual String email_hash { get; set; }
        /// <summary>
        /// A nullable Boolean, so it can be unset as well as true or false.
        /// </summary>
        public virtual Boolean? bypass_device_ban { get; set; }

        /// <summary>
        /// Newtonsoft.Json skips this property both when serializing and when deserializing, so it
        /// is left out of JSON read or written by that serializer.
        /// </summary>
        [JsonIgnore]
        public virtual String mobile_validation_json { get; set; }

        public virtual DateTime? locked_out_expire_utc { get; set; }

        /// <summary>
        /// These arrays have no initializer, so they are null until assigned.
        /// </summary>
        public String[] tags { get; set; }

        public NotifyPreference[] notify_preferences { get; set; }

        public UserChild[] children_details { get; set; }
    }
}
