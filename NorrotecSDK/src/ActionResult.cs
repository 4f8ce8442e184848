using System.Collections.Generic;

namespace Norrotec.SDK
{
    /// <summary>
    /// Envelope of every API reply: whether the call succeeded, the server's message, its error
    /// code and the field errors (field name to message).
    /// </summary>
    public class ActionResult
    {
        public bool success { get; set; }
        public string message { get; set; }
        public int? error_code { get; set; }
        public Dictionary<string, string> errors { get; set; }

        /// <summary>
        /// The server's message, or defaultMessage when it sent none.
        /// </summary>
        public string GetMessage(string defaultMessage)
        {
            return string.IsNullOrEmpty(message) ? defaultMessage : message;
        }
    }
}
