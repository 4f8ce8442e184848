namespace Norrotec.SDK.Models
{
    /// <summary>ConfirmationKind</summary>
    public enum ConfirmationKind
    {
        /// <summary>email</summary>
        email,

        /// <summary>password</summary>
        password,
    }
}
