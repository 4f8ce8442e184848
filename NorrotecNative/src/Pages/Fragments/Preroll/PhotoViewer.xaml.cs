/*
 * Shows a photo in a preroll prompt, playing Lottie animations while the image loads. Bindable
 * properties supply the photo source, its size and the close and continue commands. Lazily created
 * commands let the markup report when the starting animation ends, when the image loads and when
 * it fails. The starting animation hands off to an endlessly repeating spinner. A load result then
 * hides the animations and shows the image, while an error swaps in the error animation and label
 * instead.
 */
using System;
using System.Runtime.CompilerServices;
using Norrotec.Native.Elements;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrotec.Native.Pages.Fragments.Preroll
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PhotoViewer : BaseContentView
    {
        /// <summary>
        /// Backing field written through SetProperty, so the OnPropertyChanged override can react
        /// to this property's name.
        /// </summary>
        private bool _HasPhotoBeenTouched;

        /// <param name="HasPhotoBeenTouched">bool: Used to detect if user has touched image - impacts zoom</param>
        /// <value>bool: Used to detect if user has touched image - impacts zoom</value>
        public bool HasPhotoBeenTouched
        {
            get { return _HasPhotoBeenTouched; }
            // OnPropertyChanged checks only the property name, not the new value, so setting this
            // back to false does not restore the light colors.
            set { this.SetProperty(ref _HasPhotoBeenTouched, value); }
        }

        /// <summary>
        /// Starts black from InitializeUI and turns white once the photo is touched and the
        /// background goes black.
        /// </summary>
        private Color _answerButtonTextColor;
        public Color AnswerButtonTextColor
        {
            get { return _answerButtonTextColor; }
            set { this.SetProperty(ref _answerButtonTextColor, value); }
        }
        
        /// <param name="CloseCommand">Command: Items's close command closes the media viewer</param>
        public Command CloseCommand
        {
            get { return (Command) GetValue(CloseCommandProperty); }
            set { SetValue(CloseCommandProperty, value); }
        }
        
        /// <param name="ContinueCommand">Command: Command to move past this prompt</param>
        public Command ContinueCommand
        {
            get { return (Command) GetValue(ContinueCommandProperty); }
            set { SetValue(ContinueCommandProperty, value); }
        }

        public ImageSource PhotoSource
        {
            get { return (ImageSource)GetValue(PhotoSourceProperty); }
            set { SetValue(PhotoSourceProperty, value); }
        }

        public double PhotoHeight
        {
            get { return (double) GetValue(PhotoHeightProperty); }
            set { SetValue(PhotoHeightProperty, value); }
        }

        public double PhotoWidth
        {
            get { return (double)GetValue(PhotoWidthProperty); }
            set { SetValue(PhotoWidthProperty, value); }
        }

        public bool HasBeenNavigatedTo
        {
            get { return (bool)GetValue(HasBeenNavigatedToProperty); }
            set { SetValue(HasBeenNavigatedToProperty, value); }
        }

        /// <summary>
        /// Created on first access and reused afterwards, so every binding gets the same Command
        /// instance.
        /// </summary>
        Command _startingAnimationFinishedCommand;

        public Command StartingAnimationFinishedCommand
        {
            get { return _startingAnimationFinishedCommand ?? (_startingAnimationFinishedCommand = new Command(MiddleAnimation)); }
        }

        /// <summary>
        /// The spinner is made visible and started before the starting animation is hidden. Setting
        /// the repeat count to Int32.MaxValue together with Infinite mode keeps it looping until
        /// ImageLoaded or ImageError hides it.
        /// </summary>
        protected void MiddleAnimation()
        {
            ExecuteMethodOnMainThread(nameof(MiddleAnimation), () =>
            {
                spinningAna.IsVisible = true;
                spinningAna.RepeatCount = Int32.MaxValue;
                spinningAna.RepeatMode = Lottie.Forms.RepeatMode.Infinite;
                spinningAna.PlayAnimation();
                startingAna.IsVisible = false;
            });
        }

        /// <summary>
        /// Event handler for the end of the starting animation. It leads to the same handoff as
        /// StartingAnimationFinishedCommand.
        /// </summary>
        protected void startingAna_OnFinishedAnimation(object sender, EventArgs e)
        {
            ExecuteMethod(nameof(startingAna_OnFinishedAnimation), () =>
            {
                MiddleAnimation();
            });
        }

        Command _imageLoadedCommand;

        public Command ImageLoadedCommand
        {
            get { return _imageLoadedCommand ?? (_imageLoadedCommand = new Command(ImageLoaded)); }
        }

        /// <summary>
        /// Pauses and hides all three animations, including the error animation. A load reported
        /// after an error therefore still leaves only the image container visible.
        /// </summary>
        protected void ImageLoaded()
        {
            ExecuteMethodOnMainThread(nameof(ImageLoaded), async () =>
            {
                imageContainer.IsVisible = true;

                startingAna.PauseAnimation();
                startingAna.IsVisible = false;

                spinningAna.PauseAnimation();
                spinningAna.IsVisible = false;

                errorAna.PauseAnimation();
                errorAna.IsVisible = false;
            });
        }


        Command _imageErrorCommand;

        public Command ImageErrorCommand
        {
            get { return _imageErrorCommand ?? (_imageErrorCommand = new Command(ImageError)); }
        }

        /// <summary>
        /// HasError is set before the visuals change. Being a plain auto-property, it raises no
        /// change notification of its own.
        /// </summary>
        protected void ImageError()
        {
            ExecuteMethodOnMainThread(nameof(ImageError), () =>
            {
                HasError = true;

                // The image container is hidden and the other animations are switched off, so only
                // the error animation and errorLabel remain.
                imageContainer.IsVisible = false;
                startingAna.IsVisible = false;
                spinningAna.IsVisible = false;
                errorAna.IsVisible = true;
                errorAna.PlayAnimation();
                errorLabel.IsVisible = true;
            });
        }

        /// <summary>
        /// Plays the first stage of the loading sequence. Its end moves on to MiddleAnimation
        /// through startingAna_OnFinishedAnimation or StartingAnimationFinishedCommand.
        /// </summary>
        protected void StartAnimation()
        {
            ExecuteMethodOnMainThread(nameof(StartAnimation), () =>
            {
                startingAna.IsVisible = true;
                startingAna.PlayAnimation();
            });
        }

        public bool HasError { get; set; }

        /// <summary>
        /// Passes the class name to the base view.
        /// </summary>
        public PhotoViewer() : base(nameof(PhotoViewer))
        {
            InitializeComponent();
            // Runs after InitializeComponent, so the starting text color is set once the markup
            // elements exist.
            InitializeUI();
        }

        protected void InitializeUI()
        {
            ExecuteMethod(nameof(InitializeUI), () =>
            {
                AnswerButtonTextColor = Color.Black;
            });
        }

        protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            ExecuteMethod(nameof(OnPropertyChanged), () =>
            {
                // The base call comes first, so other listeners are notified before the theme or
                // animation changes below.
                base.OnPropertyChanged(propertyName);              
                
                if (propertyName == nameof(HasPhotoBeenTouched))
                {
                    // Switches to a dark theme: black grid background with white answer-button
                    // text.
                    gdMain.BackgroundColor = Color.Black;
                    AnswerButtonTextColor = Color.White;
                }

                if (propertyName == nameof(HasBeenNavigatedTo))
                {
                    // Starts the continue button's animation without waiting for it to finish. It
                    // is triggered for any value this property changes to.
                    continueButton.BeginAnswerAnimationAsync();
                }
            });
        }
        
        /// <summary>
        /// Created without a default value or change callback, so changes reach the
        /// OnPropertyChanged override instead.
        /// </summary>
        public static readonly BindableProperty CloseCommandProperty =
            BindableProperty.Create(
                propertyName: nameof(CloseCommand),
                returnType: typeof(Command),
                declaringType: typeof(PhotoViewer));
            
        public static readonly BindableProperty ContinueCommandProperty =
            BindableProperty.Create(
                propertyName:nameof(ContinueCommand),
                returnType: typeof(Command),
                declaringType: typeof(PhotoViewer));

        public static readonly BindableProperty PhotoSourceProperty =
            BindableProperty.Create(
                propertyName: nameof(PhotoSource),
                returnType: typeof(ImageSource),
                declaringType: typeof(PhotoViewer));

        public static readonly BindableProperty PhotoHeightProperty =
            BindableProperty.Create(
                propertyName: nameof(PhotoHeight),
                returnType: typeof(double),
                declaringType: typeof(PhotoViewer));

        public static readonly BindableProperty PhotoWidthProperty =
            BindableProperty.Create(
                propertyName: nameof(PhotoWidth),
                returnType: typeof(double),
                declaringType: typeof(PhotoViewer));

        /// <summary>
        /// The only bindable property with an explicit default. It stays false until navigation
        /// sets it, and that change then starts the continue button animation.
        /// </summary>
        public static readonly BindableProperty HasBeenNavigatedToProperty =
            BindableProperty.Create(
                propertyName:nameof(HasBeenNavigatedTo),
                returnType:typeof(bool),
                declaringType: typeof(PhotoViewer),
                defaultValue: false);
    }
}
