namespace Norrotec.SDK.Models
{
    /// <summary>
    /// Models a Cint API version.
    /// </summary>
    public enum CintApiVersion
    {
        /// <summary>Buyer API</summary>
        buyer,

        /// <summary>Demand API</summary>
        demand,
    }
}
