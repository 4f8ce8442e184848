/*
 * Picks the display template for each menu entry by switching on the entry's Kind, with one
 * settable template property per kind. The switch runs inside a lambda handed to
 * CoreUtility.ExecuteFunction, along with a label string, null and false.
 */
using Norrotec.Native.Core;
using Norrotec.Native.Models.UI;
using Xamarin.Forms;

namespace Norrotec.Native.Controls.Menu
{
    public class MenuDataTemplateSelector : DataTemplateSelector
    {
        /// <summary>
        /// Also serves as the fallback for any Kind that has no case of its own below.
        /// </summary>
        public DataTemplate MenuListHeadItemTemplate { get; set; }
        public DataTemplate MenuListItemTemplate { get; set; }
        public DataTemplate MenuListEntryItemTemplate { get; set; }
        public DataTemplate MenuDividerItemTemplate { get; set; }
        public DataTemplate MenuDisplayItemTemplate { get; set; }
        public DataTemplate MenuLinkItemTemplate { get; set; }
        public DataTemplate MenuBlockDisplayItemTemplate { get; set; }
        public DataTemplate MenuListHeaderDisplayItemTemplate { get; set; }
        public DataTemplate MenuDisplayItemSwitchTemplate { get; set; }
        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            return CoreUtility.ExecuteFunction("MenuDataTemplateSelector.OnSelectTemplate", () =>
            {
                // The full name is needed because Xamarin.Forms also defines a MenuItem type. Any
                // item that is not this model type makes the cast throw inside the lambda.
                switch(((Norrotec.Native.Models.UI.MenuItem)item).Kind)
                {
                    // A template property left unset makes its kind resolve to null.
                    case MenuItemKind.MenuListHeadItem : return MenuListHeadItemTemplate;
                    case MenuItemKind.MenuListItem : return MenuListItemTemplate;
                    case MenuItemKind.MenuListEntryItem : return MenuListEntryItemTemplate;
                    case MenuItemKind.MenuDividerItem : return MenuDividerItemTemplate;
                    case MenuItemKind.MenuDisplayItem : return MenuDisplayItemTemplate;
                    case MenuItemKind.MenuLinkItem : return MenuLinkItemTemplate;
                    case MenuItemKind.MenuBlockDisplayItem : return MenuBlockDisplayItemTemplate;
                    case MenuItemKind.MenuListHeaderDisplayItem : return MenuListHeaderDisplayItemTemplate;
                    case MenuItemKind.MenuDisplayItemSwitch : return MenuDisplayItemSwitchTemplate;
                    // Any Kind value not listed above gets the head-item template.
                    default: return MenuListHeadItemTemplate;
                }
            }, null, false);
        }

    }
}
