namespace Norrotec.SDK.Models
{
    /// <summary>CreditSource</summary>
    public enum CreditSource
    {
        /// <summary>manual</summary>
        manual,

        /// <summary>transaction</summary>
        transaction,
    }
}
