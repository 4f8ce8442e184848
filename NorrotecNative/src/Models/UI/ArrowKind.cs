/*
 * Arrow kinds; none is 0, the value of an unset field.
 */
namespace Norrotec.Native.Models.UI
{
    public enum ArrowKind
    {
        none,
        left_white,
        right_white
    }
}
