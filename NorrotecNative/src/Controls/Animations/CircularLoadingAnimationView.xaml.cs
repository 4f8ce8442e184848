/*
 * Shows one of three animated elements (starting, error and success) according to the bindable
 * AnimationState value. Setting that property reaches the OnPropertyChanged override, which
 * captures the new state, hides all three elements and then shows and plays only the one that
 * matches. The stop state leaves all three hidden. The helper methods each do one of these steps
 * on its own, and each wraps its work in ExecuteMethodOnMainThread under its own method name.
 */
using Norrotec.Native.Elements;
using System.Runtime.CompilerServices;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrotec.Native.Controls.Animations
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CircularLoadingAnimationView : BaseContentView
    {
        public CircularLoadingAnimationView() : base(nameof(CircularLoadingAnimationView))
        {
            InitializeComponent();
        }

        /// <summary>
        /// No default value is given, so an unset AnimationState reads as the enum's default value.
        /// No propertyChanged callback is registered, so changes are handled in the
        /// OnPropertyChanged override.
        /// </summary>
        public static readonly BindableProperty AnimationStateProperty =
            BindableProperty.Create(propertyName: nameof(AnimationState),
                                     returnType: typeof(LoadingAnimationState),
                                     declaringType: typeof(CircularLoadingAnimationView));
        public LoadingAnimationState AnimationState
        {
            get => (LoadingAnimationState)GetValue(AnimationStateProperty);
            set => SetValue(AnimationStateProperty, value);
        }

        public const int ErrorAnimationDurationInSeconds = 4;
        public const int SuccessAnimationDurationInSeconds = 4;

        /// <summary>
        /// Shows and plays the starting animation without hiding the other two, unlike the state
        /// switch, so the error or success element can stay visible alongside it.
        /// </summary>
        protected void StartAnimation()
        {
            ExecuteMethodOnMainThread(nameof(StartAnimation), () =>
            {
                startingAna.IsVisible = true;
                startingAna.PlayAnimation();
            });
        }
        protected void StopAnimation()
        {
            ExecuteMethodOnMainThread(nameof(StopAnimation), () =>
            {
                startingAna.IsVisible = false;
                successAna.IsVisible = false;
                errorAna.IsVisible = false;
            });
        }
        protected void LoadingError()
        {
            ExecuteMethodOnMainThread(nameof(LoadingError), () =>
            {
                errorAna.IsVisible = true;
                errorAna.PlayAnimation();
            });
        }
        /// <summary>
        /// Private, unlike the other helpers; it shows and plays the success animation without
        /// hiding the others.
        /// </summary>
        void LoadingSuccess()
        {
            ExecuteMethodOnMainThread(nameof(LoadingSuccess), () =>
            {
                successAna.IsVisible = true;
                successAna.PlayAnimation();
            });
        }
        protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
            // AnimationState has no propertyChanged callback, so every state change is handled
            // here; this branch is run through ExecuteMethodOnMainThread, whatever thread sets
            // the property.
            if (propertyName == nameof(AnimationState))
            {
                // Read before the delegate is built, so the delegate acts on the value set by this
                // change even if it runs after a later change.
                var state = AnimationState;
                ExecuteMethodOnMainThread(nameof(OnPropertyChanged), () =>
                {
                // Hiding all three first means at most one animation is visible afterwards. A
                // state with no matching case leaves everything hidden.
                startingAna.IsVisible = false;
                successAna.IsVisible = false;
                errorAna.IsVisible = false;
                switch (state)
                {
                    case LoadingAnimationState.stop:
                        break;
                    case LoadingAnimationState.start:
                        startingAna.IsVisible = true;
                        startingAna.PlayAnimation();
                        break;
                    case LoadingAnimationState.error:
                        errorAna.IsVisible = true;
                        errorAna.PlayAnimation();
                        break;
                    case LoadingAnimationState.success:
                        successAna.IsVisible = true;
                        successAna.PlayAnimation();
                        break;
                }
                });
            }
        }
    }
}
