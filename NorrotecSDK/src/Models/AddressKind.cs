namespace Norrotec.SDK.Models
{
    /// <summary>AddressKind</summary>
    public enum AddressKind
    {
        /// <summary>residence</summary>
        residence,

        /// <summary>shipping</summary>
        shipping,
    }
}
