/*
 * Drives a loading indicator made of four Lottie animation views (startingAna, spinningAna,
 * successAna, errorAna) and two feedback labels declared in the XAML. Setting AnimationState hides
 * every view and then shows and plays the one matching the new state. When the starting animation
 * finishes, either its command or its event handler leads to StartMiddleAnimation, which swaps in
 * the looping spinner. The feedback labels are shown only while their bound text is non-empty. The
 * visibility of the four views is the shared state that every method rewrites.
 */
using System;
using System.Runtime.CompilerServices;
using Norrotec.Native.Elements;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrotec.Native.Controls.Animations
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LoadingAnimation : BaseContentView
    {

        /// <summary>
        /// The type name is passed to the base constructor, the same way each method passes its own
        /// name to ExecuteMethod or ExecuteMethodOnMainThread.
        /// </summary>
        public LoadingAnimation() : base(nameof(LoadingAnimation))
        {
            // Builds the XAML-named elements (the four animation views and both feedback labels)
            // that every other member reads.
            InitializeComponent();
        }
        
        #region BindableProperty
        /// <summary>
        /// No default value is given, so the text starts null; OnPropertyChanged changes the
        /// label's visibility only once this property changes.
        /// </summary>
        public static readonly BindableProperty FeedbackFirstLabelProperty = BindableProperty.Create(nameof(FeedbackFirstLabel), typeof(string), typeof(LoadingAnimation), defaultBindingMode: BindingMode.TwoWay);
        
        public string FeedbackFirstLabel
        {
            get => (string) GetValue(FeedbackFirstLabelProperty);
            set => SetValue(FeedbackFirstLabelProperty, value);
        }
        
        public static readonly BindableProperty FeedbackSecondLabelProperty = BindableProperty.Create(nameof(FeedbackSecondLabel), typeof(string), typeof(LoadingAnimation), defaultBindingMode: BindingMode.TwoWay);
        
        public string FeedbackSecondLabel
        {
            get => (string) GetValue(FeedbackSecondLabelProperty);
            set => SetValue(FeedbackSecondLabelProperty, value);
        }
        
        /// <summary>
        /// Any change to this value is handled in the AnimationState branch of OnPropertyChanged.
        /// </summary>
        public static readonly BindableProperty AnimationStateProperty = BindableProperty.Create(nameof(AnimationState), typeof(LoadingAnimationState), typeof(LoadingAnimation), defaultBindingMode: BindingMode.TwoWay);
      
        public LoadingAnimationState AnimationState
        {
            get => (LoadingAnimationState) GetValue(AnimationStateProperty);
            set => SetValue(AnimationStateProperty, value);
        }

        #endregion

        #region Animation step finished

        /// <summary>
        /// Created on first access and then cached, so every binding reads the same Command
        /// instance.
        /// </summary>
        private Command _startingAnimationFinishedCommand;

        public Command StartingAnimationFinishedCommand => _startingAnimationFinishedCommand ??
                                                           (_startingAnimationFinishedCommand = new Command(StartMiddleAnimation));

        /// <summary>
        /// Reached through StartingAnimationFinishedCommand or startingAna_OnFinishedAnimation, so
        /// either way of reporting the end of the starting animation leads to the looping spinner.
        /// </summary>
        protected void StartMiddleAnimation()
        {
            ExecuteMethodOnMainThread(nameof(StartMiddleAnimation), () =>
            {
                startingAna.IsVisible = false;
                errorAna.IsVisible = false;
                successAna.IsVisible = false;
                spinningAna.IsVisible = true;
                // RepeatMode.Infinite together with the largest RepeatCount keeps the spinner
                // looping until another state hides it.
                spinningAna.RepeatCount = int.MaxValue;
                spinningAna.RepeatMode = Lottie.Forms.RepeatMode.Infinite;
                spinningAna.PlayAnimation();
                startingAna.IsVisible = false;
            });
        }

        /// <summary>
        /// Event-handler route to the same step as StartingAnimationFinishedCommand, for wiring
        /// through the Lottie finished event rather than a command binding.
        /// </summary>
        protected void startingAna_OnFinishedAnimation(object sender, EventArgs e)
        {
            ExecuteMethod(nameof(startingAna_OnFinishedAnimation), () => { StartMiddleAnimation();});
        }

        /// <summary>
        /// Cached in the same way as the starting command, routing to SuccessAnimationFinished.
        /// </summary>
        private Command _successAnimationFinishedCommand;

        public Command SuccessAnimationFinishedCommand => _successAnimationFinishedCommand ??
                                                          (_successAnimationFinishedCommand = new Command(SuccessAnimationFinished));

        protected void SuccessAnimationFinished()
        {
            ExecuteMethod(nameof(SuccessAnimationFinished), () => { });
        }

        protected void successAna_OnFinishedAnimation(object sender, EventArgs e)
        {
            ExecuteMethod(nameof(successAna_OnFinishedAnimation), () => { SuccessAnimationFinished();});
        }

        /// <summary>
        /// Cached in the same way, routing to ErrorAnimationFinished.
        /// </summary>
        private Command _errorAnimationFinishedCommand;

        public Command ErrorAnimationFinishedCommand => _errorAnimationFinishedCommand ??
                                                        (_errorAnimationFinishedCommand = new Command(ErrorAnimationFinished));

        protected void ErrorAnimationFinished()
        {
            ExecuteMethod(nameof(ErrorAnimationFinished), () => { });
        }

        protected void errorAna_OnFinishedAnimation(object sender, EventArgs e)
        {
            ExecuteMethod(nameof(errorAna_OnFinishedAnimation), () => { ErrorAnimationFinished();});
        }
        #endregion

        #region Animation starting
        
        /// <summary>
        /// Unlike the AnimationState path, this shows startingAna without hiding the other three
        /// views first.
        /// </summary>
        protected void StartAnimation()
        {
            ExecuteMethodOnMainThread(nameof(StartAnimation), () =>
            {
                startingAna.IsVisible = true;
                startingAna.PlayAnimation();
            });
        }

        /// <summary>
        /// Only hides the four views; it calls nothing on them to stop playback.
        /// </summary>
        protected void StopAnimation()
        {
            ExecuteMethodOnMainThread(nameof(StopAnimation), () =>
            {
                startingAna.IsVisible = false;
                spinningAna.IsVisible = false;
                successAna.IsVisible = false;
                errorAna.IsVisible = false;
            });
        }

        /// <summary>
        /// Shows errorAna on top of whatever is already visible, because nothing else is hidden
        /// here.
        /// </summary>
        protected void LoadingError()
        {
            ExecuteMethodOnMainThread(nameof(LoadingError), () =>
            {
                errorAna.IsVisible = true;
                errorAna.PlayAnimation();
            });
        }

        /// <summary>
        /// Like LoadingError, this leaves the other views' visibility unchanged.
        /// </summary>
        void LoadingSuccess()
        {
            ExecuteMethodOnMainThread(nameof(LoadingSuccess), () =>
            {
                successAna.IsVisible = true;
                successAna.PlayAnimation();
            });
        }
        #endregion

        /// <summary>
        /// The base call runs first, then the property name picks which part of the view to update.
        /// </summary>
        protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
            switch (propertyName)
            {
                case nameof(AnimationState):
                {
                    // Read into a local before the lambda is queued, so the lambda uses the value
                    // from this change even if AnimationState changes again before it runs.
                    var state = AnimationState;
                    ExecuteMethodOnMainThread(nameof(OnPropertyChanged), () =>
                    {
                    // Hiding all four first leaves at most one view visible after the switch;
                    // going from error to success, for example, hides errorAna and then shows
                    // successAna.
                    startingAna.IsVisible = false;
                    spinningAna.IsVisible = false;
                    successAna.IsVisible = false;
                    errorAna.IsVisible = false;
                    switch (state)
                    {
                        // Start plays the opening spin directly here rather than through
                        // StartAnimation. This switch runs on the main thread.
                        case LoadingAnimationState.start:
                            startingAna.IsVisible = true;
                            startingAna.PlayAnimation();
                            break;
                        // All four are already hidden above, so stop ends with nothing visible.
                        case LoadingAnimationState.stop:
                            startingAna.IsVisible = false;
                            spinningAna.IsVisible = false;
                            successAna.IsVisible = false;
                            errorAna.IsVisible = false;
                            break;
                        case LoadingAnimationState.error:
                            errorAna.IsVisible = true;
                            errorAna.PlayAnimation();
                            break;
                        case LoadingAnimationState.success:
                            successAna.IsVisible = true;
                            successAna.PlayAnimation();
                            break;
                        // Any other value also leaves every view hidden.
                        default:
                            break;
                    }
                    });

                    break;
                }
                case nameof(FeedbackFirstLabel):
                {
                    // Null and "" both hide the label, and any other text such as "Loading" shows
                    // it; unlike the AnimationState branch, this update is not passed through
                    // ExecuteMethodOnMainThread.
                    if (string.IsNullOrEmpty(FeedbackFirstLabel))
                    {
                        feedbackFirstLabel.IsVisible = false;
                    }
                    else
                    {
                        feedbackFirstLabel.IsVisible = true;
                    }
                    break;
                }
                case nameof(FeedbackSecondLabel):
                {
                    // Follows the same null-or-empty rule as the first label, applied to
                    // feedbackSecondLabel.
                    if (string.IsNullOrEmpty(FeedbackSecondLabel))
                    {
                        feedbackSecondLabel.IsVisible = false;
                    }
                    else
                    {
                        feedbackSecondLabel.IsVisible = true;
                    }
                    break;
                }
            }

        }
        
    }
}
