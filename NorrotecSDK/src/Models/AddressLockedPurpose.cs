namespace Norrotec.SDK.Models
{
    /// <summary>AddressLockedPurpose</summary>
    public enum AddressLockedPurpose
    {
        /// <summary>shipped</summary>
        shipped,
    }
}
