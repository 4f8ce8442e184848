/*
 * A Xamarin.Forms view that shows a photo behind a chain of Lottie animations. When
 * HasBeenNavigatedTo turns true, the starting animation and feedback label appear; after that a
 * looping spinner takes over, started by the command or the finished event. When the image loads,
 * the spinner and label give way to the image container; if loading fails, an error animation
 * replaces everything and HasError is set. Visual changes run through the base class's main-thread
 * helper, and each command is built lazily once and cached.
 */
using System;
using System.Runtime.CompilerServices;
using Lottie.Forms;
using Norrotec.Native.Elements;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrotec.Native.Pages.Actions.Fragments
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PhotoReviewFragment : BaseContentView
    {
        public PhotoReviewFragment() : base(nameof(PhotoReviewFragment))
        {
            InitializeComponent();
        }
        
        #region properties

        /// <summary>
        /// Plain property with no change notification; ImageError sets it and each new navigation
        /// clears it.
        /// </summary>
        public bool HasError { get; set; } = false;

        #endregion

        #region bindable properties

        /// <summary>
        /// A change to this value reaches OnPropertyChanged below, which starts or resets the view.
        /// </summary>
        public static readonly BindableProperty HasBeenNavigatedToProperty = BindableProperty.Create(
            nameof(HasBeenNavigatedTo),
            typeof(bool),
            typeof(PhotoReviewFragment),
            defaultValue: false,
            defaultBindingMode: BindingMode.OneWay
        );

        public bool HasBeenNavigatedTo
        {
            get => (bool) GetValue(HasBeenNavigatedToProperty);
            set => SetValue(HasBeenNavigatedToProperty, value);
        }

        #endregion
        
        #region commands

        // FFImage related

        private Command _startingAnimationFinishedCommand;

        /// <summary>
        /// Built on first read and cached, so every binding gets the same Command instance.
        /// </summary>
        public Command StartingAnimationFinishedCommand =>
            _startingAnimationFinishedCommand ?? (_startingAnimationFinishedCommand = new Command(MiddleAnimation));

        protected void MiddleAnimation()
        {
            ExecuteMethodOnMainThread(nameof(MiddleAnimation), () =>
            {
                spinningAna.IsVisible = true;
                // RepeatCount at int.MaxValue with Restart keeps the spinner looping until
                // ImageLoaded or ImageError hides it.
                spinningAna.RepeatCount = int.MaxValue;
                spinningAna.RepeatMode = RepeatMode.Restart;
                spinningAna.PlayAnimation();
                startingAna.IsVisible = false;
            });
        }

        /// <summary>
        /// Event-handler route to the same step the command takes; both end in MiddleAnimation.
        /// </summary>
        protected void startingAna_OnFinishedAnimation(object sender, EventArgs e)
        {
            ExecuteMethod(nameof(startingAna_OnFinishedAnimation), () =>
            {
                MiddleAnimation();
            });
        }

        private Command _imageLoadedCommand;

        public Command ImageLoadedCommand => _imageLoadedCommand ?? (_imageLoadedCommand = new Command(ImageLoaded));

        protected void ImageLoaded()
        {
            ExecuteMethodOnMainThread(nameof(ImageLoaded), async () =>
            {
                // MiddleAnimation hides the starting animation, which covers an image that arrives
                // before that animation finished.
                MiddleAnimation();
                imageContainer.IsVisible = true;
                spinningAna.PauseAnimation();
                spinningAna.IsVisible = false;
                feedbackLabel.IsVisible = false;
            });
        }
        
        private Command _imageErrorCommand;

        public Command ImageErrorCommand => _imageErrorCommand ?? (_imageErrorCommand = new Command(ImageError));

        protected void ImageError()
        {
            ExecuteMethodOnMainThread(nameof(ImageError), () =>
            {
                // Stays true until HasBeenNavigatedTo becomes true again.
                HasError = true;
                imageContainer.IsVisible = false;
                startingAna.IsVisible = false;
                spinningAna.IsVisible = false;
                
                errorAna.IsVisible = true;
                errorAna.PlayAnimation();
                
                feedbackLabel.IsVisible = false;
            });
        }

        // Animation related
        
        protected void StartAnimation()
        {
            ExecuteMethodOnMainThread(nameof(StartAnimation), () =>
            {
                startingAna.IsVisible = true;
                feedbackLabel.IsVisible = true;
                startingAna.PlayAnimation();
            });
        }

        #endregion
        
        #region callbacks
        
        /// <summary>
        /// Of all property changes, only HasBeenNavigatedTo is handled here; the base call runs
        /// first for every name.
        /// </summary>
        protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            ExecuteMethod(nameof(OnPropertyChanged), () =>
            {
                base.OnPropertyChanged(propertyName);
            
                switch (propertyName)
                {
                    case nameof(HasBeenNavigatedTo):
                        if(HasBeenNavigatedTo)
                        {
                            // Each arrival clears an earlier error and replays the sequence from
                            // the starting animation.
                            HasError = false;
                            StartAnimation();
                        }
                        else
                        {
                            // Leaving hides all five elements, so the next visit starts from an
                            // empty view rather than a stale image or error.
                            imageContainer.IsVisible = false;
                            feedbackLabel.IsVisible = false;
                            startingAna.IsVisible = false;
                            spinningAna.IsVisible = false;
                            errorAna.IsVisible = false;
                        }
                        break;
                }
            });
        }
        
        #endregion callbacks
    }
}
