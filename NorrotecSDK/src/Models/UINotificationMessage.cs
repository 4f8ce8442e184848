/*
 * Pairs a message kind string with the message text, both plain strings.
 */
using System;

namespace Norrotec.SDK.Models
{
    public class UINotificationMessage
    {
        public String message_kind { get; set; }
        public String message { get; set; }
    }
}
