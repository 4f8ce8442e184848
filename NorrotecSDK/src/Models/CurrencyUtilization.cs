/*
 * CurrencyUtilization reuses CurrencyUtilizationInfo's properties and field-type lookup, adding
 * nothing.
 */
namespace Norrotec.SDK.Models
{
    public class CurrencyUtilization : CurrencyUtilizationInfo
    {
    }
}
