namespace Norrotec.SDK.Models.Requests
{
    /// <summary>
    /// Holds the phone token to be checked by the verification service.
    /// </summary>
    public class VerifyPhoneInput
    {
        /// <summary>
        /// A phone token to check with the verification service
        /// </summary>
        public string token { get; set; }
    }
}
