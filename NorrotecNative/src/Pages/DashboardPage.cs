/*
 * Dashboard page that creates and binds its own DashboardViewModel and implements
 * IDashboardVisual, so the view model can drive the page's animations: a notification message
 * fade, a tile notification drop, the points label and the fading of the top and bottom bars when
 * a tile opens or closes. AnimateOpenTile fades the bars out and stores a fresh Guid in
 * _pendingCloseAnimation. When the page appears again, EnsureAnimationClosed waits 1200 ms and, if
 * that same Guid is still stored, runs ClosePendingAnimation to fade the bars back in.
 * AnimateCloseTile clears the Guid, so each open is closed at most once. Each member runs its body
 * through the base class's ExecuteMethod or ExecuteFunction helpers.
 */
using System;
using System.Threading.Tasks;
using FFImageLoading;
using FFImageLoading.Forms;
using FFImageLoading.Transformations;
using FFImageLoading.Work;
using Norrotec.Native.Controls.Fabs;
using Norrotec.Native.Elements;
using Norrotec.Native.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrotec.Native.Pages
{
    public partial class DashboardPage : SVGContentPage, IDashboardVisual
    {
        /// <summary>
        /// Invoked and then cleared by ltPoints_OnFinish, so a stored callback runs at most once
        /// per finish event.
        /// </summary>
        Action _pointAnimationCallback;
        /// <summary>
        /// Token for the bar fade started by AnimateOpenTile; null when no close is owed.
        /// </summary>
        Guid? _pendingCloseAnimation;

        public DashboardPage(bool isNewUserFromRegistration)
            : base("DashboardPage")
        {
            // Must run first so that named elements such as lblPoints, gdTopBar and notifyTile
            // exist before the view model or any animation touches them.
            InitializeComponent();

            ViewModel = new DashboardViewModel(
                Navigation,
                this,
                isNewUserFromRegistration);
            ViewModel.Visual = this;
            // Set after the view model is fully built so that bindings resolve against the
            // finished instance.
            BindingContext = ViewModel;
        }

        public DashboardViewModel ViewModel { get; set; }
        /// <summary>
        /// Read through API.Application on every access rather than cached.
        /// </summary>
        public Norrotec.SDK.Models.AppConfig UIConfig => API.Application.AppConfig;

        protected override void OnAppearing() =>
            ExecuteMethod(nameof(OnAppearing), () =>
            {
                base.OnAppearing();
                ViewModel.OnAppear();
                // Runs after the view model's own appear handling and only schedules work; it
                // returns before the close animation starts.
                EnsureAnimationClosed();
            });

        protected override void OnDisappearing() =>
            ExecuteMethod(nameof(OnDisappearing), () =>
            {
                base.OnDisappearing();
                ViewModel.OnDisappear();
            });

        void EnsureAnimationClosed() =>
            ExecuteMethod(nameof(EnsureAnimationClosed), () =>
            {
                // Nothing to do unless a tile was opened and its close has not yet run.
                if (_pendingCloseAnimation.HasValue)
                {
                    // Give 1200 ms to ensure that the animation is complete
                    var pending = _pendingCloseAnimation.Value;
                    Task.Run(async () =>
                    {
                        // The delay runs off the UI thread; ClosePendingAnimation moves back to
                        // the main thread itself.
                        await Task.Delay(1200);
                        // Compares the captured Guid with the current field: if another open
                        // replaced it, or a close already cleared it to null, this stale timer
                        // does nothing.
                        if (pending == _pendingCloseAnimation)
                            ClosePendingAnimation();
                    });
                }
            });

        void ClosePendingAnimation() =>
            ExecuteMethodOnMainThread(nameof(ClosePendingAnimation), () =>
            {
                var rate = 16u; // 16 ms
                var length = 350u; // 350 ms animation
                // Returns null when nothing is pending or the top bar is already at full opacity,
                // which the check below handles.
                var animations = AnimateCloseTile(350u);

                if (animations != null && animations.Length > 0)
                {
                    // Each child covers the whole 0..1 span of the parent, so both bars fade
                    // together over 350 ms at one tick per 16 ms.
                    var collectionAnimation = new Animation();
                    foreach (var animation in animations)
                        collectionAnimation.Add(0, 1, animation);
                    collectionAnimation.Commit(this, nameof(DashboardPage), rate, length);
                }
            }, null);

        public Task AnimateNotifyMessage(string message, MessageViewIconKind iconKind) =>
            ExecuteMethodAsync(nameof(AnimateNotifyMessage), async () =>
            {
                // Sets the bound text and icon before the view is shown so it does not appear with
                // stale content.
                ViewModel.NotificationMessage = message;
                ViewModel.NotificationIcon = iconKind;
                notifyBar.IsVisible = true;
                notifyMessage.Opacity = 0;
                notifyMessage.IsVisible = true;
                // Timeline: 250 ms fade in, 750 ms hold, 250 ms fade out, about 1.25 s before the
                // returned task completes.
                await notifyMessage.FadeTo(1, 250);
                await Task.Delay(750);
                await notifyMessage.FadeTo(0, 250);
                notifyMessage.IsVisible = false;
                notifyBar.IsVisible = false;
            });

        public Task AnimateTileNotification(Color cancelTileColor) =>
            ExecuteFunction(nameof(AnimateTileNotification), () =>
            {
                // Resets position, opacity and scale so a previous run's end state does not carry
                // over.
                notifyBar.IsVisible = true;
                notifyTile.TranslationY = 0;
                notifyTile.Opacity = 0; // start off hidden for the "fade-in"
                notifyTile.Scale = 1;
                ViewModel.CancelledTileColor = cancelTileColor;
                notifyTile.IsVisible = true;
                var completionSource = new TaskCompletionSource<bool>();

                // Animation
                var animation = new Animation();

                // Fade in animation
                var fadeInAnimation = new Animation(v => notifyTile.Opacity = v, 0, 1);

                // Scale down animation
                var scaleDownAnimation = new Animation(v => notifyTile.Scale = v, 1, 0.2);

                // Tile slide down animation
                var slideDownAnimation = new Animation(v => notifyTile.TranslationY = v, 0, 72, Easing.CubicIn);

                // Shrink & fade-out animation
                var shrinkAndFadeOut = new Animation(v => notifyTile.Opacity = v, 1, 0);

                // Animation flow
                animation.Add(0, 0.15, fadeInAnimation);
                // Over the 1000 ms commit, 0 to 0.15 is the first 150 ms; scaling from 1 to 0.2
                // and sliding 72 units down then share the remaining 850 ms.
                animation.Add(0.15, 1, scaleDownAnimation);
                animation.Add(0.15, 1, slideDownAnimation);
                // The final 100 ms fades the tile from 1 back to 0 while it is still shrinking.
                animation.Add(0.9, 1, shrinkAndFadeOut);

                animation.Commit(this, nameof(NotifyTileView), 16, 1000,
                    finished: (target, result) =>
                    {
                        notifyTile.IsVisible = false;
                        notifyBar.IsVisible = false;
                        // The returned task finishes only here, with the flag Commit passes to its
                        // finished callback, after both views are hidden.
                        completionSource.SetResult(result);
                    });

                return completionSource.Task;
            });

        public void AnimateDashboardPoints(int to) =>
            ExecuteMethodOnMainThread(nameof(AnimateDashboardPoints),
            async() =>
            {
                // Fade out for 250 ms, swap the text while invisible, then fade back in for 250
                // ms.
                await lblPoints.FadeTo(0, 250);
                lblPoints.Text = to.ToString();
                await lblPoints.FadeTo(1, 250);
            });

        /// <summary>
        /// Sets the value at once, with no fade.
        /// </summary>
        public void EnsurePointsSet(int points) =>
            ExecuteMethod(nameof(EnsurePointsSet),
                () => lblPoints.Text = points.ToString());

        public Animation[] AnimateCloseTile(uint durationMS) =>
            ExecuteFunction(nameof(AnimateCloseTile), () =>
            {
                if (_pendingCloseAnimation == null)
                    return null;

                // Cleared before the opacity check, so a close that turns out to be unneeded is
                // still not retried.
                _pendingCloseAnimation = null;

                if (gdTopBar.Opacity.IsSignificantlyEqualTo(1))
                    return null;

                var animations = new System.Collections.Generic.List<Animation>();

                // Fade in the Tile top bar by setting opacity to 1 (original state)
                var topBarReference = new WeakReference<VisualElement>(gdTopBar);
                // Holds the bar through a weak reference; if the element has been collected, a
                // tick does nothing.
                var fadeInTopBar = new Animation(target =>
                {
                    VisualElement gdTopBarVisualElem;
                    if (topBarReference.TryGetTarget(out gdTopBarVisualElem))
                        gdTopBarVisualElem.Opacity = target;
                }, gdTopBar.Opacity, 1, Easing.Linear);
                animations.Add(fadeInTopBar);

                // Fade in the tile bottom bar by setting opacity to 1 (original state)
                var bottomBarReference = new WeakReference<VisualElement>(gdBottomBar);
                var fadeInBottomBar = new Animation(target =>
                {
                    VisualElement gdBottomBarVisualElem;
                    if (bottomBarReference.TryGetTarget(out gdBottomBarVisualElem))
                        gdBottomBarVisualElem.Opacity = target;
                }, gdBottomBar.Opacity, 1, Easing.Linear);
                animations.Add(fadeInBottomBar);

                return animations.ToArray();
            }, null);

        public Animation[] AnimateOpenTile(uint durationMS) =>
            ExecuteFunction(nameof(AnimateOpenTile), () =>
            {
                var animations = new System.Collections.Generic.List<Animation>();

                // Fade out the Tile top bar by setting opacity to 0
                var topBarReference = new WeakReference<VisualElement>(gdTopBar);
                var fadeOutTopBar = new Animation(target =>
                {
                    VisualElement gdTopBarVisualElem;
                    if (topBarReference.TryGetTarget(out gdTopBarVisualElem))
                        gdTopBarVisualElem.Opacity = target;
                }, gdTopBar.Opacity, 0, Easing.Linear);
                animations.Add(fadeOutTopBar);

                // Fade out the tile bottom bar by setting opacity to 0
                var bottomBarReference = new WeakReference<VisualElement>(gdBottomBar);
                var fadeOutBottomBar = new Animation(target =>
                {
                    VisualElement gdBottomBarVisualElem;
                    if (bottomBarReference.TryGetTarget(out gdBottomBarVisualElem))
                        gdBottomBarVisualElem.Opacity = target;
                }, gdBottomBar.Opacity, 0, Easing.Linear);
                animations.Add(fadeOutBottomBar);

                // Assign a pending animation close Guid
                _pendingCloseAnimation = Guid.NewGuid();

                return animations.ToArray();
            }, null);

        void ltPoints_OnFinish(object sender, EventArgs e) =>
            ExecuteMethod(nameof(ltPoints_OnFinish), () =>
            {
                // Clears after invoking so a later finish event does not repeat the same callback.
                _pointAnimationCallback?.Invoke();
                _pointAnimationCallback = null;
            });
    }
}
