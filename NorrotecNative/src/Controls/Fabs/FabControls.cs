/*
 * Declares the arrow-direction and message-icon enums; up and bookmark are each 0, so they are the
 * defaults.
 */
using Xamarin.Forms;
using Norrotec.Native.Core;
using FFImageLoading.Svg.Forms;
using Norrotec.Native.Models.UI;
using Norrotec.Native.Models.App;

namespace Norrotec.Native.Controls.Fabs
{
    public enum ArrowDirection
    {
        up,
        down
    }

    public enum MessageViewIconKind
    {
        bookmark,
        checkmark
    }
}
