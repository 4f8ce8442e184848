using System;

namespace Norrotec.SDK.Models.Requests
{
    /// <summary>
    /// Records the outcome of one transaction, identified by transaction_id, as success or failure
    /// with an optional reason.
    /// </summary>
    public class TransactionStatusInput
    {
        /// <summary>
        /// This is the transaction for which you need to capture the result for.
        /// </summary>
        public System.Guid transaction_id { get; set; }
        /// <summary>
        /// Specify the sucesss or failure
        /// </summary>
        public TransactionStatus status { get; set; }
        /// <summary>
        /// If  the transaction failed, then the status reason is an optional description of the failure mode.
        /// </summary>
        public string status_reason { get; set; }
    }
}
