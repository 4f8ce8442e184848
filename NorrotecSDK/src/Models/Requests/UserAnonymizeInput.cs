using System;

namespace Norrotec.SDK.Models.Requests
{
    /// <summary>
    /// Asks for a user to be anonymized; a null target_date means the current date is used.
    /// </summary>
    public class UserAnonymizeInput
    {
        /// <summary>
        /// The user identifier.
        /// </summary>
        public Guid user_id { get; set; }
        /// <summary>
        /// The target date. Defaults to the current date.
        /// </summary>
        public DateTime? target_date { get; set; }
    }
}
