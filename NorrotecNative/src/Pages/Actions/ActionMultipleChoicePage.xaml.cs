/*
 * Runs a multiple-choice action screen. The constructor builds an ActionMultipleChoiceViewModel
 * from the route, gives it a callback that scrolls the choice list, and binds the page to it. On
 * appearing, the page subscribes to the view model's property changes and fades out a covering
 * overlay. On disappearing, it unsubscribes. Changes to IsSubmitting drive a start animation that
 * hands over to a progress animation. A pinch on an image choice adds up scale and, past a
 * threshold, opens the photo viewer for that option.
 */
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using FFImageLoading.Forms;
using Norrotec.Native.Elements;
using Norrotec.Native.ViewModels;
using Xamarin.Forms;

namespace Norrotec.Native.Pages.Actions
{
    public partial class ActionMultipleChoicePage : SVGContentPage
    {
        public ActionMultipleChoicePage (ActionRouteInfo route) : base ("ActionMultipleChoicePage")
        {
            InitializeComponent ();

            // ScrollToItem is passed in so the view model can ask the page to center a choice by
            // its position, without holding a reference to the list view.
            ViewModel = new ActionMultipleChoiceViewModel (
                Navigation,
                route,
                ScrollToItem);

            BindingContext = ViewModel;

            // The overlay stays visible unless the route disables the fade-in, and OnAppearing
            // fades it only while it is visible, so a disabled fade-in skips the animation
            // entirely.
            vwOverlay.IsVisible = !ViewModel.Route.DisableFadeIn;

            // This must run after ViewModel is assigned, because it reads IsImageChoice.
            InitializeCollectionView ();
        }

        public ActionMultipleChoiceViewModel ViewModel { get; set; }

        protected override void OnAppearing ()
        {
            ExecuteMethodAsync (
                nameof (OnAppearing),
                async () =>
                {
                    base.OnAppearing ();

                    ViewModel.OnAppear ();

                    // Removing the handler before adding it means repeated appearances leave only
                    // one subscription, so each change is handled once.
                    ViewModel.PropertyChanged -= ViewModel_PropertyChanged;

                    ViewModel.PropertyChanged += ViewModel_PropertyChanged;

                    if (vwOverlay.IsVisible)
                    {
                        // The opacity goes to 0 over 250 ms before the overlay is hidden, so it
                        // stops covering the page and taking touches.
                        await vwOverlay.FadeTo (0, 250, Easing.Linear);
                        vwOverlay.IsVisible = false;
                    }
                });
        }

        protected override void OnDisappearing ()
        {
            ExecuteMethod (
                nameof (OnDisappearing),
                () =>
                {
                    base.OnDisappearing ();

                    ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
                });
        }

        protected override bool OnBackButtonPressed ()
        {
            return ExecuteFunction (
                nameof (OnBackButtonPressed),
                () =>
                {
                    // The Cancel task is not awaited. Returning true marks the back press as
                    // handled, so the platform does not pop the page itself and leaving is left to
                    // the view model.
                    ViewModel.Cancel (false).ConfigureAwait (false);
                    return true;
                });
        }

        #region Functions

        private void ScrollToItem (int optionPosition)
        {
            ExecuteMethod (
                nameof (ScrollToItem),
                () =>
                {
                    // The -1 group index scrolls to a flat item position, centered and animated.
                    lvChoices.ScrollTo (optionPosition, -1, ScrollToPosition.Center, true);
                });
        }

        #endregion

        #region EventHandlers

        private void ViewModel_PropertyChanged (object sender, PropertyChangedEventArgs args)
        {
            ExecuteMethod (
                nameof (ViewModel_PropertyChanged),
                () =>
                {
                    if (args.PropertyName == nameof (ViewModel.IsSubmitting))
                    {
                        // When a submit starts, only the start animation is shown. The progress
                        // animation waits until the start animation's finish handler brings it in.
                        if (ViewModel.IsSubmitting)
                        {
                            animStart.IsVisible = true;
                            animProgress.IsVisible = false;
                            animStart.PlayAnimation ();
                        }
                        else
                        {
                            animStart.IsVisible = false;
                            animProgress.IsVisible = false;
                        }
                    }
                });
        }

        private void animStart_OnFinish (object sender, EventArgs e)
        {
            ExecuteMethod (
                nameof (animStart_OnFinish),
                () =>
                {
                    // If submitting ended while the start animation was playing, both animations
                    // are hidden instead of moving on to progress.
                    if (ViewModel.IsSubmitting)
                    {
                        animProgress.IsVisible = true;
                        animProgress.PlayAnimation ();
                        animStart.IsVisible = false;
                    }
                    else
                    {
                        animStart.IsVisible = false;
                        animProgress.IsVisible = false;
                    }
                });
        }

        #region Touches

        private void InitializeCollectionView ()
        {
            ExecuteMethod (
                nameof (InitializeCollectionView),
                () =>
                {
                    if (ViewModel.IsImageChoice)
                    {
                        // Image choices are laid out in two columns with 20 units of vertical
                        // spacing. Other choices keep the layout set in XAML.
                        lvChoices.ItemsLayout = new GridItemsLayout (ItemsLayoutOrientation.Vertical)
                        {
                            VerticalItemSpacing = 20,
                            Span = 2,
                        };
                    }
                });
        }

        /// <summary>
        /// _currentScale accumulates pinch movement. _navigating makes pinches be ignored while the
        /// photo viewer opens.
        /// </summary>
        private double _currentScale;
        private bool _navigating;
        public async void OnPinchUpdated (object sender, PinchGestureUpdatedEventArgs args)
        {
            await ExecuteMethodAsync (
                nameof (OnPinchUpdated),
                async () =>
                {
                    if (!_navigating)
                    {
                        if (args.Status == GestureStatus.Started)
                        {
                            _currentScale = args.Scale;
                        }
                        else if (args.Status == GestureStatus.Running)
                        {
                            if (args.Scale > 1)
                            {
                                // Both branches grow the total: a step of 1.2 adds 0.2, and a step
                                // of 0.8 subtracts −0.2, which also adds 0.2. So pinching out or
                                // in works the same way.
                                _currentScale += (args.Scale - 1);
                            }
                            else
                            {
                                _currentScale -= (args.Scale - 1);
                            }

                            // For example, starting at 1.0, five steps of 1.2 reach 2.0, which
                            // triggers navigation.
                            if (_currentScale >= 2)
                            {
                                _navigating = true;

                                // If the sender is not a CachedImage, the flag is cleared and
                                // nothing opens.
                                var element = sender as CachedImage;
                                if (element != null)
                                {
                                    var vm = (ActionMultipleChoiceOptionItem) element.BindingContext;

                                    // The scale is reset before navigating, so the next pinch does
                                    // not trigger again right away.
                                    _currentScale = 1;
                                    
                                    await ViewModel.NavigateToPhotoViewer (vm);

                                    _navigating = false;
                                }
                                else
                                {
                                    _navigating = false;
                                }
                            }
                        }
                    }
                    else
                    {
                        // While navigating, a Completed or Canceled gesture clears the flag, so a
                        // new pinch can start.
                        if (args.Status == GestureStatus.Completed || args.Status == GestureStatus.Canceled)
                        {
                            _navigating = false;
                        }
                    }
                });
        }

        #endregion

        #endregion
    }
}
