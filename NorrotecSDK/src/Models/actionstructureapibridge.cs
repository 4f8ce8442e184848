namespace Norrotec.SDK.Models
{
    /// <summary>
    /// Holds the storage hooks as settable delegate properties. Each stays null until the caller
    /// assigns one, so code that invokes a hook must expect it to be unset.
    /// </summary>
    public class ActionStructureAPIBridge
    {
        /// <summary>
        /// A function that is designed to be bridge so developer can use their own
        /// db or storage method to persistent asset rather than the default test implementation.
        /// </summary>
        public PersistAssetDelegate PersistAsset { get; set; }

        /// <summary>
        /// A function that is designed to be bridge so developer can use their own
        /// db or storage method to retrieve previously persisted asset rather than
        /// the default test implementation.
        /// </summary>
        public RetrieveAssetDelegate RetrieveAsset { get; set; }

        /// <summary>
        /// A function that is designed to be bridge so developer can use their own
        /// db or storage method to retrieve user addresses previously persisted asset
        /// rather than the default test implementation.
        /// </summary>
        public GetUserAddressesDelegate GetUserAddresses { get; set; }
    }
}
