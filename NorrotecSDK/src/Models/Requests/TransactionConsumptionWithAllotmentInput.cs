using System;
using System.Collections.Generic;

namespace Norrotec.SDK.Models.Requests
{
    /// <summary>
    /// Extends TransactionConsumption with an optional parent transaction and explicit allotments,
    /// which replace the calculated allotment when set.
    /// </summary>
    public class TransactionConsumptionWithAllotmentInput : TransactionConsumption
    {
        /// <summary>
        /// Null means the transaction has no parent; the value is not sent as an empty Guid.
        /// </summary>
        public Nullable<Guid> parent_transaction_id { get; set; }

        /// <summary>
        /// Setting this to a value of null will cause the system to fall back to the calculated allotment.
        /// </summary>
        public List<TransactionGrantAllotment> allotments { get; set; }
        /// <summary>
        /// This is key because prior inventory accounting at this transaction should be ilegible
        /// </summary>
        public bool one_time_adjustment { get; set; }
        
    }
}
