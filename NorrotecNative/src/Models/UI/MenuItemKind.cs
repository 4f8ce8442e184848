/*
 * Menu item kinds, nine members numbered 0 to 8; MenuListHeadItem is 0, the default.
 */
namespace Norrotec.Native.Models.UI
{
    public enum MenuItemKind
    {
        MenuListHeadItem,
        MenuListItem,
        MenuListEntryItem,
        MenuDividerItem,
        MenuDisplayItem,
        MenuLinkItem,
        MenuBlockDisplayItem,
        MenuListHeaderDisplayItem,
        MenuDisplayItemSwitch,
    }
}
