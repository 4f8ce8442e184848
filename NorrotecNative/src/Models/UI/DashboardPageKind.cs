/*
 * Dashboard page kinds; Play is 0, the value of an unset field.
 */
namespace Norrotec.Native.Models.UI
{
    public enum DashboardPageKind
    {
        Play,
        Redeem,
        Invite,
        Notifications,
        ToDo
    }
}
