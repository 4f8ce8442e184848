namespace Norrotec.SDK.Models
{
    /// <summary>
    /// Models the types of users log ins that we track.
    /// </summary>
    public enum Auth0UserLogInternalType
    {
        /// <summary>Failed log in.</summary>
        error = 1,

        /// <summary>any success event or metadata, like sending the email_verification.</summary>
        informational = 2,
    }
}
