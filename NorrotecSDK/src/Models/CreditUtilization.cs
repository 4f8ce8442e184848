/*
 * CreditUtilization reuses CreditUtilizationInfo's properties and field-type lookup, adding
 * nothing.
 */
namespace Norrotec.SDK.Models
{
    public class CreditUtilization : CreditUtilizationInfo
    {
    }
}
