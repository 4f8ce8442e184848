/*
 * Country reuses CountryInfo's properties and field-type lookup, adding no members.
 */
namespace Norrotec.SDK.Models
{
    public class Country : CountryInfo
    {
    }
}
