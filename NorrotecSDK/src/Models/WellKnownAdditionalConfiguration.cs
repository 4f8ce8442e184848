namespace Norrotec.SDK.Models
{
    /// <summary>
    /// List of additional configurations key names that are persisted on the task with corresponding values.
    /// </summary>
    public static class WellKnownAdditionalConfiguration
    {
        /// <summary>
        /// Webview URI for Verisoul.
        /// </summary>
        public const string VERISOUL_WEBVIEW_URI = "VerisoulWebviewUri";
    }
}
