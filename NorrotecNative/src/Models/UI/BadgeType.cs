/*
 * Badge types; None is 0, the value of an unset field.
 */
namespace Norrotec.Native.Models.UI
{
    public enum BadgeType
    {
        None,
        Notification,
        New
    }
}
