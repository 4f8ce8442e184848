/*
 * Concrete consumption allotment model that adds nothing to its Info base.
 */
namespace Norrotec.SDK.Models
{
    public class TransactionConsumptionAllotment : TransactionConsumptionAllotmentInfo
    {
        public TransactionConsumptionAllotment()
        {
        }
    }
} //  end of namespace
