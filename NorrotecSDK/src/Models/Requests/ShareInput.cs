/*
 * Carries one action Guid and message details (target and sender email and name, subject and
 * message text), all plain strings.
 */
using System;

namespace Norrotec.SDK.Models.Requests
{
    public class ShareInput
    {
        public Guid action_id { get; set; }
        public string email_target { get; set; }
        public string name_target { get; set; }
        public string email_from { get; set; }
        public string name_from { get; set; }
        public string subject { get; set; }
        public string message { get; set; }
    }
}
