/*
 * Drives the nine-tile game board's visuals and registers itself as the board view model's visual
 * when a view model exists. Board positions 1 to 9 map to weak references to the tile views. Every
 * animation resolves tiles through that map, both when it is built and again on each frame.
 * AnimateTileMotion picks a rotate-out or a scale-out and chains a fall after it, while
 * AnimateInitialAppear staggers tiles in across three phases on one timeline. AnimateCompleteAll
 * stores a callback that the Lottie finish handler takes and clears.
 */
using Lottie.Forms;
using Norrotec.Native.Models.UI;
using Norrotec.Native.ViewModels;
using Norrotec.SDK.Models;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Action = System.Action;

namespace Norrotec.Native.Pages.Fragments.Dashboard
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PlayFragment : DashboardFragment, IGameBoardVisual
    {
        /// <summary>
        /// Backing field for IsCompleteLottieVisible; it is set true when the clear-board Lottie
        /// starts and false when that animation is stopped or finishes with no callback pending.
        /// </summary>
        bool _isCompleteLottieVisible = false;
        /// <summary>
        /// Static, so the first value cached by TranslationDistanceX is shared by every later
        /// instance of this page.
        /// </summary>
        static double? _TRANSLATION_DISTANCE_X = null;
        static double? _TRANSLATION_DISTANCE_Y = null;
        /// <summary>
        /// Set by AnimateCompleteAll and taken and cleared by the Lottie finish handler, so each
        /// stored callback runs at most once.
        /// </summary>
        Action<Action> _completeCallBack;

        public PlayFragment(DashboardItem dashboardItem) : base(dashboardItem, nameof(PlayFragment))
        {
            // Must run first, because it creates the named elements (tile1 to tile9, bgTile*,
            // verifyBanner, root) that the code below reads.
            InitializeComponent();

            if (DashboardItem.GameBoardViewModel != null)
            {
                // Without a view model, nothing is handed this page as its visual.
                DashboardItem.GameBoardViewModel.Visual = this;
            }

            // Called after InitializeComponent because before it the tile fields are still null
            // and the weak references would target nothing.
            InitializeTilesReferences();
        }

        public AppConfig UIConfig => API.Application.AppConfig;
        protected Dictionary<int, WeakReference<TileFragment>> Fragments { get; private set; }

        //Properties
        public bool IsCompleteLottieVisible
        {
            get { return _isCompleteLottieVisible; }
            set { SetProperty(ref _isCompleteLottieVisible, value); }
        }

        //Method
        protected void InitializeTilesReferences()
        {
            ExecuteMethod(nameof(InitializeTilesReferences), () =>
            {
                // Keys 1 to 9 are matched against Tile.Position. Any other position makes the
                // indexer in the animation methods throw KeyNotFoundException. Weak references
                // keep this map from holding the tile views alive.
                Fragments = new Dictionary<int, WeakReference<TileFragment>>
                {
                    { 1, new WeakReference<TileFragment>(tile1) },
                    { 2, new WeakReference<TileFragment>(tile2) },
                    { 3, new WeakReference<TileFragment>(tile3) },
                    { 4, new WeakReference<TileFragment>(tile4) },
                    { 5, new WeakReference<TileFragment>(tile5) },
                    { 6, new WeakReference<TileFragment>(tile6) },
                    { 7, new WeakReference<TileFragment>(tile7) },
                    { 8, new WeakReference<TileFragment>(tile8) },
                    { 9, new WeakReference<TileFragment>(tile9) }
                };
            });
        }

        protected Task AnimateTileScaleOut(uint durationMS = 500, params Tile[] fadingTiles)
        {
            return ExecuteFunction(nameof(AnimateTileScaleOut), () =>
            {
                // Passed to Commit as the rate, which is the number of milliseconds between
                // frames.
                uint fps = 16; //approx 60fps framerate = 1 frame per 16.667 ms
                TaskCompletionSource<bool> completionSource = new TaskCompletionSource<bool>();
                Xamarin.Forms.Animation animation = new Xamarin.Forms.Animation();

                foreach (Tile info in fadingTiles)
                {
                    // A tile whose view has been collected adds no sub-animation and is skipped
                    // silently.
                    if (Fragments[info.Position].TryGetTarget(out TileFragment tileFragment))
                    {

                        Action<double> scaleTargetAction = (target) =>
                        {
                            // Resolves the tile again on every frame because the view may be
                            // collected while the animation runs.
                            if (Fragments[info.Position].TryGetTarget(out TileFragment tileFragment))
                                tileFragment.BoxView.Scale = target;
                        };
                        // Starts from this page's Scale, not the tile's. With a page scale of 1,
                        // each tile shrinks from 1 to 0 across the whole duration.
                        animation.Add(0, 1, new Xamarin.Forms.Animation(scaleTargetAction, this.Scale, 0));
                    }
                }

                //apply commit
                animation.Commit(this, nameof(AnimateTileScaleOut), fps, durationMS, null, (target, result) =>
                {
                    // Commit passes the finished callback a cancelled flag, so the task's result
                    // is true when the animation was aborted rather than completed.
                    completionSource.SetResult(result);
                });

                // Callers chain on this task, which completes only from the finished callback
                // above.
                return completionSource.Task;
            });
        }
        protected Task AnimateTileRotateOut(uint durationMS = 1500, params Tile[] fadingTiles)
        {
            return ExecuteFunction(nameof(AnimateTileRotateOut), () =>
            {
                var easing = Easing.CubicInOut;
                uint fps = 16; //approx 60fps framerate = 1 frame per 16.667 ms
                TaskCompletionSource<bool> completionSource = new TaskCompletionSource<bool>();
                Xamarin.Forms.Animation animation = new Xamarin.Forms.Animation();

                foreach (Tile info in fadingTiles)
                {
                    if (Fragments[info.Position].TryGetTarget(out TileFragment tileFragment))
                    {
                        using (var db = API.GetDatabase())
                        {
                            // Occupies 16% to 100% of the timeline, which is 240 ms to 1500 ms at
                            // the default length. The differential is peeked before tracking is
                            // ended, so the value is read before it is cleared.
                            animation.Add(0.16, 1, tileFragment.CreateTilePointsAnimation(API.Application.PeekPointsDifferential()));
                            API.Application.EndTrackPointsDifferential();
                        }

                        Action<double> opacityTargetAction = (target) =>
                        {
                            if (Fragments[info.Position].TryGetTarget(out TileFragment tileFragment))
                                tileFragment.BoxView.Opacity = target;
                        };
                        // Opacity, scale and rotation all run in the first quarter of the
                        // timeline, so at 1500 ms they finish by 375 ms, while the points
                        // animation runs on.
                        animation.Add(0, 0.25, new Xamarin.Forms.Animation(opacityTargetAction, info.CurrentOpacity, info.TargetOpacity, easing));

                        Action<double> scaleTargetAction = (target) =>
                        {
                            if (Fragments[info.Position].TryGetTarget(out TileFragment tileFragment))
                                tileFragment.BoxView.Scale = target;
                        };
                        animation.Add(0, 0.25, new Xamarin.Forms.Animation(scaleTargetAction, this.Scale, 0));

                        Action<double> rotationTargetAction = (target) =>
                        {
                            if (Fragments[info.Position].TryGetTarget(out TileFragment tileFragment))
                                tileFragment.BoxView.Rotation = target;
                        };
                        // Turns from this page's Rotation to -45 degrees while the tile shrinks
                        // and fades.
                        animation.Add(0, 0.25, new Xamarin.Forms.Animation(rotationTargetAction, this.Rotation, -45));
                    }
                }

                //apply commit
                animation.Commit(this, nameof(AnimateTileRotateOut), fps, durationMS, null, (target, result) =>
                {
                    completionSource.SetResult(result);
                });

                return completionSource.Task;
            });
        }
        protected Task AnimateTileFall(uint durationMS = 250, params Tile[] positionsFalling)
        {
            return ExecuteFunction(nameof(AnimateTileFall), () =>
            {
                var easingFall = Easing.CubicInOut;
                uint fps = 16; //approx 60fps framerate = 1 frame per 16.667 ms
                TaskCompletionSource<bool> completionSource = new TaskCompletionSource<bool>();
                Xamarin.Forms.Animation animation = new Xamarin.Forms.Animation();
                foreach (Tile info in positionsFalling)
                {
                    if (Fragments[info.Position].TryGetTarget(out TileFragment tileFragment))
                    {
                        Action<double> translationYTargetAction = (target) =>
                        {
                            if (Fragments[info.Position].TryGetTarget(out TileFragment tileFragment))
                                tileFragment.TranslationY = target;
                        };
                        // The start value is the tile's TranslationY at build time, so a tile that
                        // is already moving continues from where it is.
                        animation.Add(0, 1, new Xamarin.Forms.Animation(translationYTargetAction, tileFragment.TranslationY, info.TargetTranslationY, easingFall));
                    }
                }

                //apply commit
                animation.Commit(this, nameof(AnimateTileFall), fps, durationMS, null, (target, result) =>
                {
                    completionSource.SetResult(result);
                });

                return completionSource.Task;
            });
        }

        public Task AnimateVerifyBannerAppear() => ExecuteMethodAsync(nameof(AnimateVerifyBannerAppear), async () =>
        {
            // Places the banner one root height below its rest position before showing it, so it
            // slides up into view.
            verifyBanner.TranslationY = root.Height;
            verifyBanner.IsVisible = true;
            await verifyBanner.TranslateTo(0, 1, 350);
        });

        public Task AnimateVerifyBannerDisappear() => ExecuteMethodAsync(nameof(AnimateVerifyBannerDisappear), async () =>
        {
            // The banner is hidden only after the slide completes, so it stays visible while it
            // moves down.
            await verifyBanner.TranslateTo(0, root.Height, 350);
            verifyBanner.IsVisible = false;
        });

        public double TranslationDistanceX
        {
            get
            {
                // Computed lazily and cached once, for example 110 − 10 = 100 when bgTile1.X is 10
                // and bgTile2.X is 110. It returns 0 until the value is set.
                if (_TRANSLATION_DISTANCE_X == null && bgTile2 != null && bgTile1 != null)
                    _TRANSLATION_DISTANCE_X = bgTile2.X - bgTile1.X;
                return _TRANSLATION_DISTANCE_X ?? 0;
            }
        }
        /// <summary>
        /// returns the distance in Y
        /// </summary>
        public double TranslationDistanceY
        {
            get
            {
                // Caches only a positive difference, for example 220 − 120 = 100. While bgTile1.Y
                // is not greater than bgTile4.Y, it returns 0 and tries again on the next call.
                if (_TRANSLATION_DISTANCE_Y == null && bgTile4 != null && bgTile1 != null)
                    if (bgTile1.Y - bgTile4.Y > 0) _TRANSLATION_DISTANCE_Y = bgTile1.Y - bgTile4.Y;
                return _TRANSLATION_DISTANCE_Y ?? 0;
            }
        }

        /*Methods*/
        public void AnimateCompleteAll(Action<Action> onComplete) => ExecuteMethodOnMainThread(nameof(AnimateCompleteAll), () =>
        {
            // Stored before playback starts so the finish handler can find it.
            _completeCallBack = onComplete;
            IsCompleteLottieVisible = true;
            clearBoardLottieAnimation.PlayAnimation();
        });
        void StopCompleteAllLottie() => ExecuteMethodOnMainThread(nameof(StopCompleteAllLottie), () =>
        {
            IsCompleteLottieVisible = false;
        });
        public void StopAnimation() => ExecuteMethod(nameof(StopAnimation), () =>
        {
            StopCompleteAllLottie();
        });
        void clearBoardLottieAnimation_OnFinish(object sender, EventArgs e)
        {
            ExecuteMethod(nameof(clearBoardLottieAnimation_OnFinish), () =>
            {
                if (_completeCallBack != null)
                {
                    // Copied and cleared before it is invoked, so a repeated finish event cannot
                    // run the same callback twice.
                    var callback = _completeCallBack;
                    _completeCallBack = null;
                    // Runs on a pool thread. The callback receives StopCompleteAllLottie so it can
                    // hide the animation when it is ready.
                    Task.Run(() => callback?.Invoke(StopCompleteAllLottie));
                }
                else
                {
                    // With no callback pending, the finished animation is hidden at once.
                    IsCompleteLottieVisible = false;
                }
            });
        }
        /// <summary>
        /// durationMS applies only to the fall. Rotate-out always takes 1500 ms and scale-out 500
        /// ms, and onComplete runs after the last animation in the chain regardless of
        /// cancellation.
        /// </summary>
        public void AnimateTileMotion(uint durationMS, Tile[] rotatingTiles, Tile[] fallingTiles, Tile[] scalingTiles, Action onComplete)
        {
            ExecuteMethodOnMainThread(nameof(AnimateTileMotion), () =>
            {
                // When there are tiles to remove and tiles to fall, the fall starts only after the
                // removal finishes. Rotation takes precedence, so when rotating tiles are present
                // the scaling tiles are not animated.
                if ((rotatingTiles?.Length > 0 || scalingTiles?.Length > 0) && (fallingTiles?.Length > 0))
                {
                    if (rotatingTiles?.Length > 0)
                    {
                        AnimateTileRotateOut(1500, rotatingTiles).ContinueWith(t =>
                        {
                            AnimateTileFall(durationMS, fallingTiles).ContinueWith(tx => onComplete?.Invoke());
                        });
                    }
                    else if (scalingTiles?.Length > 0)
                    {
                        AnimateTileScaleOut(500, scalingTiles).ContinueWith(t =>
                        {
                            AnimateTileFall(durationMS, fallingTiles).ContinueWith(tx => onComplete?.Invoke());
                        });
                    }
                }
                else
                {
                    // Otherwise only the first non-empty group among rotate, scale and fall is
                    // animated. When all three are empty or null, onComplete is not invoked.
                    if (rotatingTiles?.Length > 0)
                    {
                        AnimateTileRotateOut(1500, rotatingTiles).ContinueWith(tx => onComplete?.Invoke());
                    }
                    else if (scalingTiles?.Length > 0)
                    {
                        AnimateTileScaleOut(500, scalingTiles).ContinueWith(tx => onComplete?.Invoke());
                    }
                    else if (fallingTiles?.Length > 0)
                    {
                        AnimateTileFall(durationMS, fallingTiles).ContinueWith(tx => onComplete?.Invoke());
                    }
                }
            });
        }
        public void AnimateInitialAppear(uint durationEachMS, uint intervalStartMS, Tile[] phase1Tiles, Tile[] phase2Tiles, Tile[] phase3Tiles, Action onComplete)
        {
            ExecuteMethodOnMainThread(nameof(AnimateInitialAppear), () =>
            {
                var easing = Easing.CubicInOut;
                uint fps = 16;
                // Null phases become empty arrays so the counting and looping below need no null
                // checks.
                if (phase1Tiles == null) phase1Tiles = new Tile[0];
                if (phase2Tiles == null) phase2Tiles = new Tile[0];
                if (phase3Tiles == null) phase3Tiles = new Tile[0];
                int totalTiles = phase1Tiles.Length + phase2Tiles.Length + phase3Tiles.Length;
                // The last tile starts (n − 1) intervals in and then runs its own duration. For
                // example, 9 tiles at 300 ms each with a 50 ms interval give 300 + 8 × 50 = 700
                // ms.
                uint totalAnimationTimeMS = (uint)(durationEachMS + ((totalTiles - 1) * (intervalStartMS)));

                Xamarin.Forms.Animation animation = new Xamarin.Forms.Animation();

                uint MSStart = 0;
                // Each tile's window starts at MSStart and ends at MSEnd; these two values advance
                // per tile.
                uint MSEnd = durationEachMS;

                var phases = new List<Tile[]>
                {
                    phase1Tiles,
                    phase2Tiles,
                    phase3Tiles
                };

                // The phases are walked in order on one timeline, so the stagger carries on from
                // phase 1 into phases 2 and 3.
                foreach (var phase in phases)
                {
                    foreach (Tile info in phase)
                    {
                        if (Fragments[info.Position].TryGetTarget(out TileFragment tileFragment))
                        {
                            // The colour is applied immediately rather than animated.
                            tileFragment.BoxView.BackgroundColor = info.Color;

                            Action<double> translationYTargetAction = (target) =>
                            {
                                if (Fragments[info.Position].TryGetTarget(out TileFragment tileFragment))
                                    tileFragment.TranslationY = target;
                            };
                            // The window is converted to fractions of the whole timeline. With the
                            // numbers above, the third tile runs from 100/700 ≈ 0.14 to 400/700 ≈
                            // 0.57.
                            animation.Add((MSStart / (double)totalAnimationTimeMS), (MSEnd / (double)totalAnimationTimeMS), new Xamarin.Forms.Animation(translationYTargetAction, info.CurrentTranslationY, info.TargetTranslationY, easing));

                            Action<double> opacityTargetAction = (target) =>
                            {
                                if (Fragments[info.Position].TryGetTarget(out TileFragment tileFragment))
                                    tileFragment.BoxView.Opacity = target;
                            };
                            animation.Add((MSStart / (double)totalAnimationTimeMS), (MSEnd / (double)totalAnimationTimeMS), new Xamarin.Forms.Animation(opacityTargetAction, info.CurrentOpacity, info.TargetOpacity, easing));

                            Action<double> rotationTargetAction = (target) =>
                            {
                                if (Fragments[info.Position].TryGetTarget(out TileFragment tileFragment))
                                    tileFragment.BoxView.Rotation = target;
                            };
                            // Every tile settles at rotation 0 and scale 1, whatever its current
                            // values are.
                            animation.Add((MSStart / (double)totalAnimationTimeMS), (MSEnd / (double)totalAnimationTimeMS), new Xamarin.Forms.Animation(rotationTargetAction, info.CurrentRotation, 0, easing));

                            Action<double> scaleTargetAction = (target) =>
                            {
                                if (Fragments[info.Position].TryGetTarget(out TileFragment tileFragment))
                                    tileFragment.BoxView.Scale = target;
                            };
                            animation.Add((MSStart / (double)totalAnimationTimeMS), (MSEnd / (double)totalAnimationTimeMS), new Xamarin.Forms.Animation(scaleTargetAction, info.CurrentScale, 1, easing));
                        }

                        // The window advances even when a tile's view was collected, so the
                        // remaining tiles keep their scheduled slots.
                        MSStart = MSStart + intervalStartMS;
                        MSEnd = MSStart + durationEachMS;
                    }
                }

                // One commit covers all phases, and onComplete runs when that timeline finishes,
                // whether it completed or was cancelled.
                animation.Commit(this, nameof(AnimateInitialAppear), fps, totalAnimationTimeMS, null, (target, result) =>
                {
                    onComplete?.Invoke();
                });
            });
        }
    }
}
