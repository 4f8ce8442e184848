namespace Norrotec.SDK.Models
{
    /// <summary>
    /// Models the status of an SchemaUpgradeRequest.
    /// </summary>
    public enum SchemaUpgradeRequestStatus
    {
        /// <summary>The SchemaUpgradeRequest is pending processing.</summary>
        pending,

        /// <summary>The SchemaUpgradeRequest was successful.</summary>
        success,
        
        /// <summary>The SchemaUpgradeRequest had an error.</summary>
        error,
        
        /// <summary>The SchemaUpgradeRequest is being processed still.</summary>
        processing,
    }
}
