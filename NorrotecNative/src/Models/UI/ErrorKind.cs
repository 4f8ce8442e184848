/*
 * Validation error kinds covering custom, email, min and max bounds, numeric, empty, date-part and
 * phone checks; custom is 0, the default.
 */
namespace Norrotec.Native.Models.UI
{
    public enum ErrorKind
    {
        custom,
        email,
        min,
        max,
        numeric,
        empty,
        month_empty,
        day_empty,
        year_empty,
        date_invalid,
        month_invalid,
        day_invalid,
        year_invalid,
        phone
    }
}
