/*
 * Lock kinds; locked_grey is 0, the value of an unset field.
 */
namespace Norrotec.Native.Models.UI
{
    public enum LockKind
    {
        locked_grey,
        locked_white,
        unlocked_blue
    }
}
