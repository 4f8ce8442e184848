namespace Norrotec.SDK.Models.Requests
{
    /// <summary>
    /// A credit transaction as sent to create it.
    /// </summary>
    public class CreditTransactionInput
    {
    }
}
