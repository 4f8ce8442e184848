namespace Norrotec.SDK.Models
{
    /// <summary>
    /// Adds nothing to its Info base; it is the hydrated type.
    /// </summary>
    public class Transaction : TransactionInfo
    {
        public Transaction()
        {
        }
    }
} //  end of namespace
