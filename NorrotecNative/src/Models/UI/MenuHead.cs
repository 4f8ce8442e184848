/*
 * Header settings for a menu page: titles, profile picture sources, an analytics screen name, and
 * the close icon's color, kind and navigation. No property raises change events.
 */
using Norrotec.Native.Core;

namespace Norrotec.Native.Models.UI
{
    public class MenuHead
    {
        public string PageTitle { get; set; }
        public string PageSubtitle { get; set; }
        public bool HasProfilePicture { get; set; }
        public string ProfileDefaultSource { get; set; }
        public string ProfilePictureSource { get; set; }
        public string AnalyticsScreenName { get; set; }
        public CloseIconColor CloseColor { get; set; }
        public CloseIconKind CloseIcon { get; set; }
        public CloseNavigationType CloseNavigation { get; set; }
    }
}
