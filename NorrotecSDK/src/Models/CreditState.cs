namespace Norrotec.SDK.Models
{
    /// <summary>CreditState</summary>
    public enum CreditState
    {
        /// <summary>pending</summary>
        pending,

        /// <summary>frozen</summary>
        frozen,

        /// <summary>approved</summary>
        approved,
    }
}
