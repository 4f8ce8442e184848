using System;

namespace Norrotec.SDK.Models.Requests
{
    /// <summary>
    /// Sets a user's onboarding status, with options to move to a new onboarding window or to reset
    /// profile answers.
    /// </summary>
    public class UserOnboardingStatusInput
    {
        public OnboardingStatus onboarding_status { get; set; }
        /// <summary>
        /// Nullable, so a null value leaves the user status as it is.
        /// </summary>
        public UserStatus? user_status { get; set; }
        /// <summary>
        /// If true then onboarding id will be updated to a new onboarding window
        /// </summary>
        public bool update_onboarding_id { get; set; }
        /// <summary>
        /// Both identifiers are optional; null leaves them unset.
        /// </summary>
        public Guid? brand_id { get; set; }
        public Guid? onboarding_id { get; set; }
        /// <summary>
        /// If true, profile answers and quotas will not be copied during the enrollment process.
        /// </summary>
        public bool reset_answers { get; set; }
        /// <summary>
        /// If reset_answers is true, and this value is present, then a user account will send a user related notification indicating why the user has been asked to redo their onboarding.
        /// </summary>
        public string reset_reason { get; set;}

      
    }
}
