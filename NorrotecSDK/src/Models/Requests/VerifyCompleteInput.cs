namespace Norrotec.SDK.Models.Requests
{
    /// <summary>
    /// A response to an OTP processes.
    /// </summary>
    public class VerifyCompleteInput
    {
        /// <summary>
        /// The secret used to confirm the verification items, usually passed as the query parameter in the user's email.
        /// </summary>
        public string verification_confirm_token { get; set; }
    }
}
