namespace Norrotec.SDK.Models
{
    /// <summary>
    /// Models whether an auth0 account is blocked or not.
    /// </summary>
    public enum Auth0AccountBlockedStatus
    {
        /// <summary>Account blocked status is not available from auth0.</summary>
        not_available = 0,
        /// <summary>The account is blocked.</summary>
        blocked = 1,
        /// <summary>The account is not blocked.</summary>
        not_blocked = 2,
    }
}
