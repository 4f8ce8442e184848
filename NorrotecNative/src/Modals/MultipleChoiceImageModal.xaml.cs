/*
 * Shows a list of option images in a carousel that the user moves through by swiping or with arrow
 * commands, and reports the carousel position to a caller-supplied callback when closed. The page
 * is its own binding context, so the bindable properties and commands below feed the XAML. Each
 * position change syncs the page indicator and recomputes which arrows are visible. If an image
 * fails to load, the carousel is hidden and an error label is shown instead.
 */
using Norrotec.Native.Elements;
using Norrotec.Native.Models.UI;
using Norrotec.Native.ViewModels;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrotec.Native.Modals
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MultipleChoiceImageModal : SVGContentPage
    {
        public MultipleChoiceImageModal(
            List<ActionMultipleChoiceOptionItem> items, 
            MissionSlimEx mission, 
            int startingPosition, 
            Action<int> modalCallback
        ) : base(nameof(MultipleChoiceImageModal))
        {
            InitializeComponent();
            BindingContext = this;
            Items = items;

            // A starting position of 0 is skipped because a carousel already begins at index 0.
            if (startingPosition != 0)
            {
                carouselContainer.Position = startingPosition;
            }
            
            Mission = mission;
            _modalCallback = modalCallback;
        }

        public MissionSlimEx Mission { get; set; }

        private Action<int> _modalCallback;
        private List<ActionMultipleChoiceOptionItem> _items;

        public List<ActionMultipleChoiceOptionItem> Items
        {
            get => _items;

            set => SetProperty(ref _items, value);
        }

        private bool _isLeftArrowVisible;

        public bool IsLeftArrowVisible
        {
            get => _isLeftArrowVisible;
            set => SetProperty(ref _isLeftArrowVisible, value);
        }

        /// <summary>
        /// Starts true to match position 0, where only the right arrow applies;
        /// ChangeArrowVisibility recalculates both flags after each position change.
        /// </summary>
        private bool _isRightArrowVisible = true;

        public bool IsRightArrowVisible
        {
            get => _isRightArrowVisible;
            set => SetProperty(ref _isRightArrowVisible, value);
        }

        private Command _imageErrorCommand;

        /// <summary>
        /// Created lazily on first access and reused afterwards, so bindings always see the same
        /// instance.
        /// </summary>
        public Command ImageErrorCommand =>
            _imageErrorCommand ?? (_imageErrorCommand = new Command(ImageError));

        protected void ImageError()
        {
            // Runs on the main thread because it changes the visibility of UI elements.
            ExecuteMethodOnMainThread(nameof(ImageError), () =>
            {
                carouselContainer.IsVisible = false;
                errorLabel.IsVisible = true;
            });
        }

        private Command _closeCommand;

        public Command CloseCommand =>
            _closeCommand ?? (_closeCommand = new Command(async () => await Close()));


        private Command _forceSwipeCommand;

        /// <summary>
        /// The command parameter is cast to SwipeDirection, so a parameter of any other type fails
        /// the cast.
        /// </summary>
        public Command ForceSwipeCommand => _forceSwipeCommand ??
                                            (_forceSwipeCommand = new Command(o =>
                                                ForceSwipe((SwipeDirection) o)));

        public Task Close()
        {
            return ExecuteMethodAsync(nameof(Close), () =>
            {
                // The current position is passed to the callback before the page is popped; a null
                // callback is skipped.
                _modalCallback?.Invoke(carouselContainer.Position);
                return Navigation.PopModalAsync();
            });
        }

        private void ForceSwipe(SwipeDirection direction)
        {
            ExecuteMethod(nameof(ForceSwipe), () =>
            {
                // Only Left and Right move the carousel; Up and Down do nothing.
                switch (direction)
                {
                    case SwipeDirection.Left:
                        if (carouselContainer.Position != 0)
                        {
                            carouselContainer.ScrollTo(carouselContainer.Position - 1);
                        }

                        break;
                    case SwipeDirection.Right:
                        // For example, with 3 items the last index is 2, so at position 2 a right
                        // swipe does not scroll.
                        if (carouselContainer.Position != Items.Count - 1)
                        {
                            carouselContainer.ScrollTo(carouselContainer.Position + 1);
                        }

                        break;
                }
            });
        }

        protected void ChangeArrowVisibility()
        {
            ExecuteMethod(nameof(ChangeArrowVisibility), () =>
            {
                if (Items != null)
                {
                    // With a single item, position 0 is also the last index, but this branch is
                    // checked first: the left arrow is hidden and the right arrow stays visible.
                    if (carouselContainer.Position == 0)
                    {
                        IsLeftArrowVisible = false;
                        IsRightArrowVisible = true;
                    }
                    else if (carouselContainer.Position == Items.Count - 1)
                    {
                        IsRightArrowVisible = false;
                        IsLeftArrowVisible = true;
                    }
                    else
                    {
                        IsLeftArrowVisible = true;
                        IsRightArrowVisible = true;
                    }
                }
            });
        }

        public void OnCarouselPositionChanged(object sender, PositionChangedEventArgs args)
        {
            ExecuteMethod(nameof(OnCarouselPositionChanged), () =>
            {
                // Keeps the indicator in step with the carousel, whether the position changed by a
                // user swipe or by ForceSwipe.
                carouselIndicator.Position = args.CurrentPosition;
                ChangeArrowVisibility();
            });
        }
    }
}
