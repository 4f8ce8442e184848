/*
 * Declares the dashboard's animation hooks: counting and setting points, opening and closing
 * tiles, a tile notification, and a message with an icon kind.
 */
using FFImageLoading.Svg.Forms;
using Norrotec.Native.Core;
using Norrotec.Native.Helpers;
using Norrotec.Native.Models.UI;
using Norrotec.Native.Pages.General;
using Norrotec.Native.Pages.Popups;
using Norrotec.Native.Services;
using Norrotec.SDK.Models;
using Norrotec.Native.Statuses;
using Xamarin.Forms;
using MessageViewIconKind = Norrotec.Native.Controls.Fabs.MessageViewIconKind;

namespace Norrotec.Native.ViewModels
{
    public interface IDashboardVisual
    {
        void AnimateDashboardPoints(int to);

        void EnsurePointsSet(int points);

        /// <summary>
        /// Returns Xamarin.Forms Animation objects instead of running them, so the caller decides
        /// how to run or combine them; the notification methods return Task instead.
        /// </summary>
        Animation[] AnimateOpenTile(uint durationMS);

        Animation[] AnimateCloseTile(uint durationMS);

        System.Threading.Tasks.Task AnimateTileNotification(Color cancelTileColor);

        System.Threading.Tasks.Task AnimateNotifyMessage(string message, MessageViewIconKind iconKind);
    }
}
