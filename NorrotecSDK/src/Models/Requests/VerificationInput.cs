using System;

namespace Norrotec.SDK.Models.Requests
{
    /// <summary>
    /// Identity details passed to verification; birthdate and address may be null when they are
    /// unknown.
    /// </summary>
    public class VerificationInput
    {
        /// <summary>
        /// This is the gender of the user.
        /// </summary>
        public Gender gender { get; set; }

        /// <summary>
        /// Name used to generate the original id.
        /// </summary>
        public string first_name { get; set; }

        /// <summary>
        /// Name used to generate the original id.
        /// </summary>
        public string last_name { get; set; }

        /// <summary>
        /// An email address associated with the user.
        /// </summary>
        public string email { get; set; }

        /// <summary>
        /// The birthdate of the user
        /// </summary>
        public DateTime? birthdate { get; set; }

        /// <summary>
        /// Free form address info for the user.
        /// </summary>
        public UserAddressInfo address { get; set; }

        /// <summary>
        /// Verification SDKs might have a token to identify users.
        /// </summary>
        public string token { get; set; }
    }    
}
