/*
 * Menu view model kinds; Settings is 0, the default value.
 */
namespace Norrotec.Native.Core
{
    public enum MenuViewModelKind
    {
        Settings,
        About,
        Account
    }
}
