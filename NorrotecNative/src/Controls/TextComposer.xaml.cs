/*
 * A text-input control that measures its text against minimum and maximum lengths, shows a
 * formatted counter and a colored bar, and runs a two-stage submit animation. Changes to its
 * bindable properties all arrive in OnPropertyChanged, which sends them to ApplyTextVisuals
 * (length, validity, counter), ApplyBarVisuals (bar color), the submit-button fades, and the start
 * and progress animations. ApplyBarVisuals reads the CurrentTextLength that ApplyTextVisuals has
 * just stored, so it must run second. Through the IComposeEntries members, a touch-handling effect
 * can ask whether a touch should end editing. Each handler runs its body through the base view's
 * Execute* wrappers under its own name.
 */
namespace Norrotec.Native.Controls
{
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Windows.Input;

    using Elements;
    using Effects;
    using Lottie.Forms;
    using Norrotec.Native;
    using Norrotec.SDK.Models;
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;

    public partial class TextComposer : BaseContentView, IComposeEntries
    {
        /// <summary>
        /// Bar colors, chosen by ApplyBarVisuals: the error color when the length is above
        /// MaxLength, the plain color when there is no text, and the has-text color otherwise.
        /// </summary>
        private const string DEFAULT_BAR_ERROR_COLOR = "#EB5757";
        private const string DEFAULT_BAR_COLOR = "#000000";
        private const string DEFAULT_BAR_HASTEXT_COLOR = "#2F80ED";

        /// <summary>
        /// ShouldTouchEndEditing checks only the touched element and its immediate parent against
        /// these lists, so a touch on a deeper descendant counts as outside the composer.
        /// </summary>
        private List<VisualElement> _keepEditorActiveElements;
        private List<VisualElement> _dismissElements;

        /// <summary>
        /// Last seen IsVisible value, so focus is requested only when the control goes from hidden
        /// to visible; it starts false, so the first visible notification can focus.
        /// </summary>
        private bool _wasVisible;
        private int _currentTextLength = 0;
        private string _remainingText = string.Empty;
        private bool _isTextValid = false;

        /// <summary>
        /// Touches on the composer's own parts keep the editor active; of those, the dismiss button
        /// ends editing in DismissMode.
        /// </summary>
        public TextComposer() : base(nameof(TextComposer))
        {
            InitializeComponent();

            _keepEditorActiveElements = new List<VisualElement> { slRoot, txtInput, gdBottom, pbText, lblRemaining, vwSubmit, btnSubmit, vwDismiss, btnDismiss, colorBar };
            // The dismiss views are also in the keep-active list; this subset is checked only
            // after a touch has matched that list.
            _dismissElements = new List<VisualElement> { vwDismiss, btnDismiss };
        }

        public int CurrentTextLength
        {
            get => _currentTextLength;
            set => SetProperty(ref _currentTextLength, value);
        }

        public string RemainingText
        {
            get => _remainingText;
            set => SetProperty(ref _remainingText, value);
        }

        public bool IsTextValid
        {
            get => _isTextValid;
            set => SetProperty(ref _isTextValid, value);
        }

        /// <summary>
        /// Read from API.Application on every access rather than cached.
        /// </summary>
        public AppConfig UIConfig => API.Application.AppConfig;

        [SuppressMessage("Usage", "AvoidUnusedPrivateFieldsRule:AvoidUnusedPrivateFields", Justification = "Used for binding")]
        public static readonly BindableProperty CompleteCommandProperty = BindableProperty.Create(nameof(CompleteCommand), typeof(ICommand), typeof(TextComposer));

        public ICommand CompleteCommand
        {
            get { return (ICommand)GetValue(CompleteCommandProperty); }
            set { SetValue(CompleteCommandProperty, value); }
        }

        [SuppressMessage("Usage", "AvoidUnusedPrivateFieldsRule:AvoidUnusedPrivateFields", Justification = "Used for binding")]
        public static readonly BindableProperty DismissCommandProperty = BindableProperty.Create(nameof(DismissCommand), typeof(ICommand), typeof(TextComposer));

        public ICommand DismissCommand
        {
            get { return (ICommand)GetValue(DismissCommandProperty); }
            set { SetValue(DismissCommandProperty, value); }
        }

        [SuppressMessage("Usage", "AvoidUnusedPrivateFieldsRule:AvoidUnusedPrivateFields", Justification = "Used for binding")]
        public static readonly BindableProperty IsSubmittingProperty = BindableProperty.Create(nameof(IsSubmitting), typeof(bool), typeof(TextComposer));

        public bool IsSubmitting
        {
            get { return (bool)GetValue(IsSubmittingProperty); }
            set { SetValue(IsSubmittingProperty, value); }
        }

        [SuppressMessage("Usage", "AvoidUnusedPrivateFieldsRule:AvoidUnusedPrivateFields", Justification = "Used for binding")]
        public static readonly BindableProperty IsButtonVisibleProperty = BindableProperty.Create(nameof(IsButtonVisible), typeof(bool), typeof(TextComposer));

        public bool IsButtonVisible
        {
            get { return (bool)GetValue(IsButtonVisibleProperty); }
            set { SetValue(IsButtonVisibleProperty, value); }
        }

        [SuppressMessage("Usage", "AvoidUnusedPrivateFieldsRule:AvoidUnusedPrivateFields", Justification = "Used for binding")]
        public static readonly BindableProperty FocusOnVisibleProperty = BindableProperty.Create(nameof(FocusOnVisible), typeof(bool), typeof(TextComposer));

        public bool FocusOnVisible
        {
            get { return (bool)GetValue(FocusOnVisibleProperty); }
            set { SetValue(FocusOnVisibleProperty, value); }
        }

        [SuppressMessage("Usage", "AvoidUnusedPrivateFieldsRule:AvoidUnusedPrivateFields", Justification = "Used for binding")]
        public static readonly BindableProperty DismissModeProperty = BindableProperty.Create(nameof(DismissMode), typeof(bool), typeof(TextComposer));

        public bool DismissMode
        {
            get { return (bool)GetValue(DismissModeProperty); }
            set { SetValue(DismissModeProperty, value); }
        }

        [SuppressMessage("Usage", "AvoidUnusedPrivateFieldsRule:AvoidUnusedPrivateFields", Justification = "Used for binding")]
        public static readonly BindableProperty DismissTextProperty = BindableProperty.Create(nameof(DismissText), typeof(string), typeof(TextComposer));

        public string DismissText
        {
            get { return (string)GetValue(DismissTextProperty); }
            set { SetValue(DismissTextProperty, value); }
        }

        [SuppressMessage("Usage", "AvoidUnusedPrivateFieldsRule:AvoidUnusedPrivateFields", Justification = "Used for binding")]
        public static readonly BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string), typeof(TextComposer));

        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        [SuppressMessage("Usage", "AvoidUnusedPrivateFieldsRule:AvoidUnusedPrivateFields", Justification = "Used for binding")]
        public static readonly BindableProperty RemainingFormatProperty = BindableProperty.Create(nameof(RemainingFormat), typeof(string), typeof(TextComposer), "{0}/{1}");

        public string RemainingFormat
        {
            get { return (string)GetValue(RemainingFormatProperty); }
            set { SetValue(RemainingFormatProperty, value); }
        }

        [SuppressMessage("Usage", "AvoidUnusedPrivateFieldsRule:AvoidUnusedPrivateFields", Justification = "Used for binding")]
        public static readonly BindableProperty MaxLengthProperty = BindableProperty.Create(nameof(MaxLength), typeof(int), typeof(TextComposer), 250);

        public int MaxLength
        {
            get { return (int)GetValue(MaxLengthProperty); }
            set { SetValue(MaxLengthProperty, value); }
        }

        [SuppressMessage("Usage", "AvoidUnusedPrivateFieldsRule:AvoidUnusedPrivateFields", Justification = "Used for binding")]
        public static readonly BindableProperty MinLengthProperty = BindableProperty.Create(nameof(MinLength), typeof(int), typeof(TextComposer), 5);

        public int MinLength
        {
            get { return (int)GetValue(MinLengthProperty); }
            set { SetValue(MinLengthProperty, value); }
        }

        [SuppressMessage("Usage", "AvoidUnusedPrivateFieldsRule:AvoidUnusedPrivateFields", Justification = "Used for binding")]
        public static readonly BindableProperty PlaceholderProperty = BindableProperty.Create(nameof(Placeholder), typeof(string), typeof(TextComposer));

        public string Placeholder
        {
            get { return (string)GetValue(PlaceholderProperty); }
            set { SetValue(PlaceholderProperty, value); }
        }

        /// <summary>
        /// OneWayToSource: the control pushes this value out to the bound source, and it is set
        /// only from the inner editor's focus.
        /// </summary>
        [SuppressMessage("Usage", "AvoidUnusedPrivateFieldsRule:AvoidUnusedPrivateFields", Justification = "Used for binding")]
        public static readonly BindableProperty IsTextInputFocusedProperty = BindableProperty.Create(nameof(IsTextInputFocused), typeof(bool), typeof(TextComposer), defaultBindingMode: BindingMode.OneWayToSource);

        public bool IsTextInputFocused
        {
            get { return (bool)GetValue(IsTextInputFocusedProperty); }
            set { SetValue(IsTextInputFocusedProperty, value); }
        }

        protected override void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            ExecuteMethod(nameof(OnPropertyChanged), () =>
            {
                // The base call runs first, so the change notification is raised before the
                // reactions below; the checks are separate ifs, so a Text change goes through both
                // text blocks.
                base.OnPropertyChanged(propertyName);

                if (propertyName == IsSubmittingProperty.PropertyName)
                {
                    if (IsSubmitting)
                    {
                        // Submitting plays only the start animation here; the switch to the
                        // progress animation happens in animStart_OnFinish.
                        OnSubmitStarted();
                        btnSubmit.IsVisible = false;
                    }
                    else
                    {
                        // Ending a submission hides both animations at once and brings the button
                        // back, whichever stage was playing.
                        animStart.IsVisible = false;
                        animProgress.IsVisible = false;
                        btnSubmit.IsVisible = true;
                    }
                }

                if (propertyName == IsVisibleProperty.PropertyName)
                {
                    // The control focuses only on a hidden-to-visible change with FocusOnVisible
                    // set; _wasVisible is updated on every IsVisible change, so a repeated visible
                    // notification does not refocus.
                    if (!_wasVisible && this.IsVisible && FocusOnVisible)
                    {
                        txtInput.Focus();
                    }

                    _wasVisible = this.IsVisible;
                }

                if (propertyName == IsFocusedProperty.PropertyName)
                {
                    // This mirrors the inner editor's focus rather than the control's own, and
                    // when it is unfocused it executes DismissCommand with a null parameter
                    // without checking CanExecute.
                    IsTextInputFocused = txtInput.IsFocused;
                    if (!this.IsTextInputFocused)
                    {
                        DismissCommand.Execute(null);
                    }
                }

                if (propertyName == IsButtonVisibleProperty.PropertyName)
                {
                    if (IsButtonVisible)
                    {
                        // The returned tasks are not awaited, so OnPropertyChanged returns while
                        // the fade is still running.
                        AnimateSubmitButtonIn();
                    }
                    else
                    {
                        AnimateSubmitButtonOut();
                    }
                }

                if (propertyName == MaxLengthProperty.PropertyName ||
                    propertyName == MinLengthProperty.PropertyName ||
                    propertyName == TextProperty.PropertyName ||
                    propertyName == RemainingFormatProperty.PropertyName)
                {
                    // These four properties feed the counter and validity, so a change to any of
                    // them recomputes all three.
                    ApplyTextVisuals();
                }

                if (propertyName == TextProperty.PropertyName)
                {
                    // This runs after ApplyTextVisuals above, so the bar uses the length already
                    // measured for the new text.
                    ApplyBarVisuals();
                }
            });
        }

        private Task AnimateSubmitButtonIn()
        {
            return ExecuteFunctionAsync(nameof(AnimateSubmitButtonIn), async () =>
            {
                // The fade-in starts after a 250 ms delay and lasts 500 ms to full opacity; the
                // fade-out has no delay and lasts 250 ms to opacity 0.
                await Task.Delay(250);
                return btnSubmit.FadeTo(1, 500);
            });
        }

        private Task AnimateSubmitButtonOut()
        {
            return ExecuteFunction(nameof(AnimateSubmitButtonOut), () => btnSubmit.FadeTo(0, 250));
        }

        private void ApplyRemainingVisualState(string visualState)
        {
            // lblRemaining is the target, so the named states must be defined on that label.
            ExecuteMethod(nameof(ApplyRemainingVisualState), () => VisualStateManager.GoToState(lblRemaining, visualState));
        }

        private void ApplyTextVisuals()
        {
            ExecuteMethod(nameof(ApplyTextVisuals), () =>
            {
                // Measures the length of Text after TrimSafe; a null Text or a null result counts
                // as 0.
                CurrentTextLength = Text?.TrimSafe()?.Length ?? 0;
                // The method resets the label to Regular and the counter text on every pass, so
                // the state left by an earlier over-limit pass is cleared before the checks.
                ApplyRemainingVisualState("Regular");
                // A null RemainingFormat gives an empty counter instead of throwing.
                RemainingText = string.Format(RemainingFormat ?? "", CurrentTextLength, MaxLength);
                var isTextValid = true; 

                // Text that is too short is invalid but keeps the Regular state and the normal
                // counter; for example, a length of 3 with a minimum of 5 still shows "3/250".
                if (MinLength > 0 && CurrentTextLength < MinLength)
                {
                    isTextValid = false;
                }

                // Text over the limit switches the label to Overtext and replaces the counter; for
                // example, a length of 262 with a max of 250 shows "12 characters over limit".
                if (MaxLength > 0 && CurrentTextLength > MaxLength)
                {
                    isTextValid = false;
                    ApplyRemainingVisualState("Overtext");
                    RemainingText = string.Format((CurrentTextLength - MaxLength) + " characters over limit");
                }

                // Validity is assigned once at the end, so bound observers see only the final
                // result of both checks.
                IsTextValid = isTextValid;
            });
        }

        private void ApplyBarVisuals()
        {
            ExecuteMethod(nameof(ApplyBarVisuals), () =>
            {
                // The bar follows the length: with MaxLength 250, a length of 0 gives the plain
                // color, 1 to 250 gives the has-text color, and 251 or more gives the error color.
                if (CurrentTextLength == 0)
                {
                    colorBar.BackgroundColor = Color.FromHex(DEFAULT_BAR_COLOR);
                }
                else if (CurrentTextLength > 0 && CurrentTextLength <= MaxLength)
                {
                    colorBar.BackgroundColor = Color.FromHex(DEFAULT_BAR_HASTEXT_COLOR);
                }
                else if (CurrentTextLength > MaxLength)
                {
                    colorBar.BackgroundColor = Color.FromHex(DEFAULT_BAR_ERROR_COLOR);
                }
                else
                {
                    colorBar.BackgroundColor = Color.FromHex(DEFAULT_BAR_COLOR);
                }
            });
        }

        private void OnSubmitStarted()
        {
            ExecuteMethod(nameof(OnSubmitStarted), () =>
            {
                // The progress animation stays hidden until the start animation finishes.
                animStart.IsVisible = true;
                animProgress.IsVisible = false;
                animStart.PlayAnimation();
            });
        }

        private void animStart_OnFinish(object sender, System.EventArgs e)
        {
            // If submission is still running when the start animation ends, the control swaps to
            // the looping-stage progress animation; otherwise it hides both, which covers a
            // submission that ended partway through.
            ExecuteMethod(nameof(animStart_OnFinish), () =>
            {
                if (IsSubmitting)
                {
                    animProgress.IsVisible = true;
                    animProgress.PlayAnimation();
                    animStart.IsVisible = false;
                }
                else
                {
                    animStart.IsVisible = false;
                    animProgress.IsVisible = false;
                }
            });
        }

        #region Effect

        public bool HasFocusedEntry
        {
            // This reports the inner editor's focus, not the control's own IsFocused.
            get => txtInput.IsFocused;
        }

        public Entry Entry
        {
            // Always null; callers learn about focus through HasFocusedEntry instead.
            get => null;
        }

        public bool ShouldTouchEndEditing(VisualElement touchSourceElement)
        {
            // The method returns true when the touch should end editing. A touch on txtInput gives
            // false, a touch on btnDismiss gives true only when DismissMode is set, and a touch on
            // anything outside the keep-active list gives true.
            return ExecuteFunction(nameof(ShouldTouchEndEditing), () =>
            {
                // Parent is typed as Element, so the list is searched as IEnumerable<Element>
                // through LINQ Contains; a null parent simply does not match.
                if (_keepEditorActiveElements.Contains(touchSourceElement) || _keepEditorActiveElements.Contains<Element>(touchSourceElement.Parent))
                {
                    if(DismissMode)
                    {
                        if (_dismissElements.Contains(touchSourceElement) || _dismissElements.Contains<Element>(touchSourceElement.Parent))
                        {
                            return true;
                        }
                    }
                    // Outside DismissMode, even the dismiss button keeps the editor active.
                    return false;
                }
                return true;
            });
        }

        #endregion
    }
}
