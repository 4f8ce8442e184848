/*
 * A menu row with title, subtext, caret, verification flags, kind, badge and tap command. Only
 * IsToggled notifies through SetProperty.
 */
using Norrotec.Native.Core;
using Xamarin.Forms;

namespace Norrotec.Native.Models.UI
{
    public class MenuItem : PropertyClass
    {
        bool _isToggled;
        
        public MenuItem() : base()
        {
            // Sets BadgeType explicitly, so a new item starts with no badge whatever the enum's
            // default member is.
            BadgeType = BadgeType.None;
        }

        public string Title { get; set; }
        public string Subtext { get; set; }
        public bool HasCaret { get; set; }
        public bool IsItemVerified { get; set; }
        public bool IsVerifiable { get; set; }
        public MenuItemKind Kind { get; set; }
        public BadgeType BadgeType { get; set; }

        public Command OnTappedCommand { get; set; }

        public bool IsToggled
        {
            get { return _isToggled; }
            set { SetProperty(ref _isToggled, value); }
        }
    }
}
