/*
 * Close icon colors; black is 0, the value of an unset field.
 */
namespace Norrotec.Native.Models.UI
{
    public enum CloseIconColor
    {
        black,
        white
    }
}
