/*
 * Gathers sign-up data: email, names, password, optional birthdate, location, gender and
 * ethnicity, the handle, source and c_ prefixed strings, and tokens for recaptcha, panel, referral
 * and promotion. Alternative sign-in data can come as a Facebook or Google access token or as
 * AppleAuthData in apple_sign_in. Nullable value types stay null when not given, while
 * tutorial_status and persist fall back to their type defaults.
 */
using System;

namespace Norrotec.SDK.Models.Requests
{
    public class RegisterInput
    {
        /// <summary>
        /// Empty constructor, so every property keeps its default value.
        /// </summary>
        public RegisterInput() { }
        public string email { get; set; }
        public string first_name { get; set; }
        public string last_name { get; set; }
        public string password { get; set; }
        public DateTime? birthdate { get; set; }
        public string city { get; set; }
        public string token { get; set; }


        public string handle { get; set; }
        public string source { get; set; }
        public string c_source { get; set; }
        public string c_name { get; set; }
        public string c_medium { get; set; }
        public string c_terms { get; set; }
        public string c_content { get; set; }
        public string c_misc_one { get; set; }
        public string c_misc_two { get; set; }
        public string facebook_access_token { get; set; }
        public Guid? state_id { get; set; }
        public string zip_code { get; set; }
        public Gender? gender { get; set; }
        public Guid? ethnicity_id { get; set; }
        public string recaptcha_token { get; set; }
        public string panel_token { get; set; }
        public string referral_token { get; set; }
        public string promotion_token { get; set; }
        public string device_os { get; set; }
        public string google_access_token { get; set; }
        public AppleAuthData apple_sign_in { get; set; }
        public TutorialStatus tutorial_status { get; set; }
        public bool persist { get; set; }

    }
}
