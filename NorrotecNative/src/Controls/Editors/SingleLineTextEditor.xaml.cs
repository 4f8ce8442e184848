using System;
using System.Linq;
using System.Windows.Input;
using System.Runtime.CompilerServices;
using Xamarin.Forms;
using Norrotec.Native.Elements;
using Norrotec.Native.Helpers;
using Norrotec.Native.Effects;

namespace Norrotec.Native.Controls.Editors
{
    /// <summary>
    /// SingleLineTextEditor.xaml <br/>
    /// A control that holds an editable text, label and (optionally) a password display toggle.
    /// </summary>    
    public partial class SingleLineTextEditor : BaseContentView, IComposeEntries
    {
        /// <summary>
        /// On button tapped private command.
        /// </summary>
        private Command _buttonTappedCommand = null;

        /// <summary>
        /// Visual command for GoToOnFocus.
        /// </summary>
        private Command _onFocusCommand = null;

        /// <summary>
        /// Show error command.
        /// </summary>
        private ICommand _showErrorCommand = null;

        public SingleLineTextEditor() : base(nameof(SingleLineTextEditor))
        {
            InitializeComponent();
            InitializeUI();
        }

        /// <summary>
        /// On button tapped visual command.
        /// </summary>
        public Command ButtonTappedCommand => _buttonTappedCommand ?? (_buttonTappedCommand = new Command(ButtonTapped));

        /// <summary>
        /// Called when the user taps the button.
        /// </summary>
        public void ButtonTapped()
        {
            ExecuteMethod(nameof(ButtonTapped), () =>
            {
                // The one button has two roles: in password mode it toggles visibility, otherwise
                // it clears the text.
                if (IsPassword)
                {
                    IsPasswordVisible = !IsPasswordVisible;
                    // IsPasswordVisible is not handled in OnPropertyChanged, so without this call
                    // the entry masking and the icon would not follow the toggle.
                    ApplyButtonVisuals();
                }
                else
                {
                    // Clearing through EntryText raises a change, which reruns validation and the
                    // focus state.
                    EntryText = string.Empty;
                }
            });
        }

        /// <summary>
        /// Called when the user taps the container of the editor.
        /// </summary>
        public Command OnFocusCommand => _onFocusCommand ?? (_onFocusCommand = new Command(OnFocus));

        /// <summary>
        /// Gives focus to the entry of the editor.
        /// </summary>
        public void OnFocus()
        {
            ExecuteMethod(nameof(OnFocus), () =>
            {
                TextEditorEntry.Focus();
            });
        }

        #region BindableProperties

        /// <summary>
        /// Gets or sets the TextChangeCommand property.
        /// </summary>
        public ICommand TextChangeCommand
        {
            get => (ICommand)GetValue(TextChangeCommandProperty);
            set => SetValue(TextChangeCommandProperty, value);
        }

        /// <summary>
        /// Command that displays the error state.
        /// </summary>
        public ICommand ShowErrorCommand => _showErrorCommand ?? (_showErrorCommand = new Command(ShowError));

        /// <summary>
        /// Set the current SetVisual state to display an error.
        /// </summary>
        public void ShowError()
        {
            ExecuteMethod(nameof(ShowError), () =>
            {
                // This forces the unfocused-with-text error look whatever the real focus or text
                // is. The next ComputeFocusState call replaces it.
                SetVisualState("UnfocusedWithTextHasError");
            });
        }
     
        /// <summary>
        /// Return whether the entry has focus.
        /// </summary>
        public bool HasFocusedEntry => TextEditorEntry.IsFocused;

        /// <summary>
        /// Gets the TextEditorEntry.
        /// </summary>
        public Entry Entry => TextEditorEntry;

        /// <summary>
        /// Backing store for button SVG that will be used for return type.
        /// </summary>
        private string _buttonSVG = null;

        /// <summary>
        /// Gets or sets the ButtonSVG path to the SVG.
        /// </summary>
        public string ButtonSVG
        {
            get => _buttonSVG;
            set => SetProperty(ref _buttonSVG, value);
        }

        /// <summary>
        /// Backing store if the password is visible or not.
        /// </summary>
        private bool _isPasswordVisible = false;

        /// <summary>
        /// Gets or sets if the password is visible or not.
        /// </summary>
        public bool IsPasswordVisible
        {
            get => _isPasswordVisible;
            set => SetProperty(ref _isPasswordVisible, value);
        }

        /// <summary>
        /// Gets or sets the ReturnType.
        /// </summary>
        public ReturnType ReturnType
        {
            get => (ReturnType)GetValue(ReturnTypeProperty);
            set => SetValue(ReturnTypeProperty, value);
        }

        /// <summary>
        /// Gets or sets the ReturnCommand.
        /// </summary>
        public ICommand ReturnCommand
        {
            get => (ICommand)GetValue(ReturnCommandProperty);
            set => SetValue(ReturnCommandProperty, value);
        }

        /// <summary>
        /// Gets or sets if the keyboard is numeric or not.
        /// </summary>
        public bool IsNumeric
        {
            get => (bool)GetValue(IsNumericProperty);
            set => SetValue(IsNumericProperty, value);
        }

        /// <summary>
        /// Gets or sets if the text is secure or not.
        /// </summary>
        public bool IsPassword
        {
            get => (bool)GetValue(IsPasswordProperty);
            set => SetValue(IsPasswordProperty, value);
        }

        /// <summary>
        /// Gets or sets the LabelText.
        /// </summary>
        public string LabelText
        {
            get => (string)GetValue(LabelTextProperty);
            set => SetValue(LabelTextProperty, value);
        }

        /// <summary>
        /// Gets or sets the EntryPlaceholder.
        /// </summary>
        public string EntryPlaceholder
        {
            get => (string)GetValue(EntryPlaceholderProperty);
            set => SetValue(EntryPlaceholderProperty, value);
        }

        /// <summary>
        /// Gets or sets the EntryText.
        /// </summary>
        public string EntryText
        {
            get => (string)GetValue(EntryTextProperty);
            set => SetValue(EntryTextProperty, value);
        }

        /// <summary>
        /// Gets or sets the EntryIsFocused.
        /// </summary>
        public bool EntryIsFocused
        {
            get => (bool)GetValue(EntryIsFocusedProperty);
            set => SetValue(EntryIsFocusedProperty, value);
        }

        /// <summary>
        /// Gets or sets the ErrorMessage.
        /// </summary>
        public string ErrorMessage
        {
            get => (string)GetValue(ErrorMessageProperty);
            set => SetValue(ErrorMessageProperty, value);
        }

        /// <summary>
        /// Gets or sets the CustomErrorMessage.
        /// </summary>
        public string CustomErrorMessage
        {
            get => (string)GetValue(CustomErrorMessageProperty);
            set => SetValue(CustomErrorMessageProperty, value);
        }

        /// <summary>
        /// Gets or sets the WasTouched store.
        /// </summary>
        public bool WasTouched
        {
            get => (bool)GetValue(WasTouchedProperty);
            set => SetValue(WasTouchedProperty, value);
        }

        /// <summary>
        /// Gets or sets the IsValid.
        /// </summary>
        public bool IsValid
        {
            get => (bool)GetValue(IsValidProperty);
            set => SetValue(IsValidProperty, value);
        }

        /// <summary>
        /// Gets or sets the ShowCustomError.
        /// </summary>
        public bool ShowCustomError
        {
            get => (bool)GetValue(ShowCustomErrorProperty);
            set => SetValue(ShowCustomErrorProperty, value);
        }

        /// <summary>
        /// Gets or sets if the text editor should validate an email.
        /// </summary>
        public bool IsEmail
        {
            get => (bool)GetValue(IsEmailProperty);
            set => SetValue(IsEmailProperty, value);
        }

        /// <summary>
        /// Gets or sets the minLength of text.
        /// </summary>
        public int? MinLength
        {
            get => ((int?)GetValue(MinLengthProperty));
            set => SetValue(MinLengthProperty, value);
        }

        /// <summary>
        /// Gets or sets the maxLength of text.
        /// </summary>
        public int? MaxLength
        {
            get => ((int?)GetValue(MaxLengthProperty));
            set => SetValue(MaxLengthProperty, value);
        }

        #endregion

        #region Protected methods

        /// <summary>
        /// Initially inialize the UI.
        /// </summary>
        protected void InitializeUI()
        {
            ExecuteMethod(nameof(InitializeUI), () =>
            {
                // Password text starts masked, with the icon to match.
                IsPasswordVisible = false;
                ApplyButtonVisuals();
            });
        }

        /// <summary>
        /// Applies visuals to the button.
        /// </summary>
        protected void ApplyButtonVisuals()
        {
            ExecuteMethod(nameof(ApplyButtonVisuals), () =>
            {
                if (IsPassword)
                {
                    if (IsPasswordVisible)
                    {
                        // This sets the inner entry's masking, which is separate from this
                        // control's IsPassword. IsPassword only enables the toggle.
                        TextEditorEntry.IsPassword = false;
                        ButtonSVG = "resource://Norrotec.Native.SVG.editor.eye_strike_through_dark_mode.svg";
                    }
                    else
                    {
                        TextEditorEntry.IsPassword = true;
                        ButtonSVG = "resource://Norrotec.Native.SVG.editor.eye.svg";
                    }
                }
                else
                {
                    // The non-password branch only swaps the icon and leaves the inner entry's
                    // masking as it is.
                    ButtonSVG = "resource://Norrotec.Native.SVG.editor.close_icon_white.svg";
                }
            });
        }

        /// <summary>
        /// On Property changed associated with each BindableProperty.
        /// </summary>
        /// <param name="propertyName">Representing property to change</param>
        protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            ExecuteMethod(nameof(OnPropertyChanged), () =>
            {
                // The base call comes first, so listeners get notified for every property,
                // including ones the switch below does not handle.
                base.OnPropertyChanged(propertyName);
                switch (propertyName)
                {
                    case nameof(EntryText):
                        {
                            ComputeIsValid();
                            // A text change updates both IsValid and the visual state. IsValid
                            // does not depend on WasTouched, so it can be false while no error is
                            // shown yet.
                            ComputeFocusState();
                            break;
                        }
                    case nameof(EntryIsFocused):
                        {
                            if (!EntryIsFocused)
                            {
                                // WasTouched only becomes true on blur, and nothing here sets it
                                // back. Email and length errors therefore stay hidden until the
                                // first time focus is lost.
                                WasTouched = true;
                            }
                            ComputeFocusState();
                            break;
                        }
                    case nameof(ShowCustomError):
                    case nameof(CustomErrorMessage):
                        {
                            ComputeFocusState();
                            break;
                        }
                    case nameof(IsPassword):
                        {
                            ApplyButtonVisuals();
                            break;
                        }
                    case nameof(IsNumeric):
                        {
                            // Only the keyboard layout changes here. Pasted or typed non-digits
                            // are still caught by the digit checks.
                            if (IsNumeric)
                                TextEditorEntry.Keyboard = Keyboard.Numeric;
                            else
                                TextEditorEntry.Keyboard = Keyboard.Default;
                            break;
                        }
                }
            });
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Set the SetVisual state,
        /// </summary>
        /// <param name="visualState">State for the editor.</param>
        private void SetVisualState(string visualState)
        {
            ExecuteMethod(nameof(SetVisualState), () =>
            {
                // The same state name goes to all five parts so they change together. A part with
                // no matching state in its XAML stays in its current state.
                VisualStateManager.GoToState(TextEditorLabel, visualState);
                VisualStateManager.GoToState(TextEditorEntry, visualState);
                VisualStateManager.GoToState(TextEditorBar, visualState);
                VisualStateManager.GoToState(TextEditorClear, visualState);
                VisualStateManager.GoToState(TextEditorErrorLabel, visualState);
            });
        }

        /// <summary>
        /// Computes if the entry has a valid Email.
        /// </summary>
        /// <returns>True if is a validEmail</returns>
        private bool IsEmailValid()
        {
            return ExecuteFunction(nameof(IsEmailValid), () =>
            {
                // The null guard keeps null text from reaching the helper and makes it count as
                // invalid.
                return EntryText != null && ValidationUtility.IsValidEmail(EntryText);
            });
        }

        /// <summary>
        /// Computes if the MinLength is valid.
        /// </summary>
        /// <returns>True if is Min length is valid</returns>
        private bool IsMinLenValid()
        {
            return ExecuteFunction(nameof(IsMinLenValid), () =>
            {
                // MinLength is a nullable int, so when it is null the comparison is false and the
                // check passes. Null text always fails. With MinLength 3, "ab" (length 2) fails
                // and "abc" passes.
                if (EntryText != null && !(EntryText.Length < MinLength))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            });
        }


        /// <summary>
        /// Computes if the MaxLength is valid.
        /// </summary>
        /// <returns>True if is Max length is valid</returns>
        private bool IsMaxLenValid()
        {
            return ExecuteFunction(nameof(IsMaxLenValid), () =>
            {
                // With a null MaxLength the lifted comparison is false and the check passes, while
                // null text fails. With MaxLength 3, "abcd" (length 4) fails and "abc" passes.
                if (EntryText != null && !(EntryText.Length > MaxLength))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            });
        }

        /// <summary>
        /// Computes if the entry is valid.
        /// </summary>
        private void ComputeIsValid()
        {
            ExecuteMethod(nameof(ComputeIsValid), () =>
            {
                // A length limit of null, zero or below is ignored. In numeric mode, empty or null
                // text counts as valid, but with IsEmail a null or empty text is invalid. The
                // numeric check accepts digits only, so "-1" or "1.5" make the entry invalid.
                if ((!IsEmail || IsEmailValid())
                    && (MinLength == null || MinLength <= 0 || IsMinLenValid())
                    && (MaxLength == null || MaxLength <= 0 || IsMaxLenValid())
                    && (!IsNumeric || String.IsNullOrEmpty(EntryText) || EntryText.All(char.IsDigit)))
                    IsValid = true;
                else
                    IsValid = false;
            });
        }

        /// <summary>
        /// Determines if we have an error state.
        /// </summary>
        /// <returns>True if a custom error is shown or the text fails the numeric, email or length checks.</returns>
        private bool HasErrorState()
        {
            return ExecuteFunction(nameof(HasErrorState), () =>
            {
                // A custom error wins over every built-in check. Each branch that returns true
                // also overwrites ErrorMessage. A false result leaves the previous message in
                // place.
                if (ShowCustomError)
                {
                    ErrorMessage = CustomErrorMessage;
                    return true;
                }
                else if (IsNumeric && EntryText != null && EntryText.All(char.IsDigit) == false)
                {
                    // This is checked before WasTouched, so a non-digit shows an error while the
                    // user is still typing, even before the first blur.
                    ErrorMessage = API.Localize(I18NToken.SingelLine_Numeric, "Must be a number.");
                    return true;
                }
                else if (WasTouched)
                {
                    if (IsEmail && !IsEmailValid())
                    {
                        // The email error is held back while the entry is focused, so a half-typed
                        // address is not flagged until focus leaves.
                        if (EntryIsFocused)
                        {
                            return false;
                        }
                        else
                        {
                            ErrorMessage = API.Localize(I18NToken.SingleLine_Valid_Email, "Must be a valid email format.");
                            return true;
                        }
                    }
                    else if (MinLength != null && MinLength > 0 && IsMinLenValid() == false)
                    {
                        ErrorMessage = String.Format(API.Localize(I18NToken.SingleLine_Minimum_Length, "{0} has a minimum length of {1}."), LabelText, MinLength.ToString());
                        return true;
                    }
                    else if (MaxLength != null && MaxLength > 0 && IsMaxLenValid() == false)
                    {
                        ErrorMessage = String.Format(API.Localize(I18NToken.SingleLine_Maximum_Length, "{0} has a maximum length of {1}."), LabelText, MaxLength.ToString());
                        return true;
                    }
                }
                return false;
            });
        }

        /// <summary>
        /// Determines which SetVisualState to use based on the users focus and if the entry has text.
        /// </summary>
        private void ComputeFocusState()
        {
            ExecuteMethod(nameof(ComputeFocusState), () =>
            {
                if (TextEditorEntry.IsFocused)
                {
                    // The error check runs before the text checks, so an error state takes
                    // precedence over the with-text and without-text states.
                    if (HasErrorState())
                    {
                        SetVisualState("FocusedHasError");
                    }
                    else if (TextEditorEntry.Text != null && TextEditorEntry.Text.Length > 0)
                    {
                        SetVisualState("FocusedWithText");
                    }
                    else
                    {
                        SetVisualState("FocusedWithoutText");
                    }
                }
                else
                {
                    // Null and empty text both lead to the no-text states.
                    if (!String.IsNullOrEmpty(EntryText))
                    {
                        if (HasErrorState())
                        {
                            SetVisualState("UnfocusedWithTextHasError");
                        }
                        else
                        {
                            SetVisualState("UnfocusedWithText");
                        }
                    }
                    else
                    {
                        // An empty entry can still be in error, for example from a custom error or
                        // from a touched field with a minimum length or email rule.
                        if (HasErrorState())
                        {
                            SetVisualState("UnfocusedNoTextHasError");
                        }
                        else
                        {
                            SetVisualState("UnfocusedNoText");
                        }
                    }

                }
            });
        }


        /// <summary>
        /// Determines on touch end if we should unfocused the current entry.
        /// </summary>
        /// <param name="touchSourceElement">Element that the user touched.</param>
        /// <returns>True if we can unfocus the entry.</returns>
        public bool ShouldTouchEndEditing(VisualElement touchSourceElement)
        {
            return ExecuteFunction(nameof(ShouldTouchEndEditing), () => {
                // If we touch inside the Editor we don't unfocused the entry.
                if (touchSourceElement == TextEditorLabel || touchSourceElement == TextEditorClear || touchSourceElement == TextEditorBar)
                {
                    // Touches on the label, clear button or bar keep focus, so the button can act
                    // without ending editing.
                    return false;
                }
                else
                {
                    return true;
                }
            });
        }
        #endregion
    }
}
