/*
 * Declares game-board animation hooks for tile motion, initial appearance, completion and the
 * verify banner, plus read-only X and Y translation distances and a stop call.
 */
using System;
using System.Threading.Tasks;
using Norrotec.Native.Core;
using Norrotec.Native.Helpers;
using Norrotec.Native.App;
using Norrotec.Native.Models;
using Norrotec.Native.Models.App;
using Norrotec.Native.Models.UI;
using Norrotec.Native.Pages;
using Norrotec.Native.Pages.General;
using Norrotec.Native.Pages.Popups;
using Norrotec.Native.Statuses;
using Norrotec.SDK;
using Norrotec.SDK.Models;
using Norrotec.SDK.Public;
using Xamarin.Forms;
using Segment.Model;
using Norrotec.Native.Services;
using Task = System.Threading.Tasks.Task;
using Tile = Norrotec.Native.Models.UI.Tile;
using Action = System.Action;

namespace Norrotec.Native.ViewModels
{
    public interface IGameBoardVisual
    {
        /// <summary>
        /// Action is System.Action here, so the callback receives a further Action from the
        /// implementation, which it can invoke to continue.
        /// </summary>
        void AnimateCompleteAll(Action<Action> onComplete);

        void AnimateTileMotion(uint durationMS, Tile[] fadingTiles, Tile[] fallingTiles, Tile[] scalingTiles, Action onComplete);

        void AnimateInitialAppear(uint durationEachMS, uint intervalStartMS, Tile[] phase1Tiles, Tile[] phase2Tiles, Tile[] phase3Tiles, Action onComplete);

        /// <summary>
        /// The banner methods return Task, while the tile animations report completion through
        /// onComplete callbacks.
        /// </summary>
        Task AnimateVerifyBannerAppear();

        Task AnimateVerifyBannerDisappear();

        double TranslationDistanceY { get; }

        double TranslationDistanceX { get; }

        void StopAnimation();
    }
}
