/*
 * Carries a user id together with an email and a first and last name, all strings that may be
 * null.
 */
using System;

namespace Norrotec.SDK.Models.Requests
{
    public class WochitAuthenticationRequestInput
    {
        public Guid user_id { get; set; }

        public string email { get; set; }
        
        public string first_name { get; set; }
        
        public string last_name { get; set; }

    }
}
