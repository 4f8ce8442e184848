/*
 * Profile page kinds in declared order, from basic_info at 0 through save at 7.
 */
namespace Norrotec.Native.Models.UI
{
    public enum ProfilePageKind
    {
        basic_info,
        address,
        ethnicity,
        education,
        employment,
        income_household,
        parenting,
        save
    }
}
