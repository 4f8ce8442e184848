/*
 * Close icon kinds; x is 0, the value of an unset field.
 */
namespace Norrotec.Native.Models.UI
{
    public enum CloseIconKind
    {
        x,
        arrow
    }
}
