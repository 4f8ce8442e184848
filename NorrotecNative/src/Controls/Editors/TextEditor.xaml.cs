/*
 * A single-line text input control that checks its text against numeric, email, phone, minimum and
 * maximum length, required and custom-error settings. It reports the outcome through an error
 * label, IsValid and visual states. Changes to focus, entry text, touched state or custom-error
 * visibility all pass through OnPropertyChanged, which rebuilds the Errors map, picks one message
 * to show and applies a visual state. A change raised for Errors then recomputes IsValid. Errors
 * are only shown once WasTouched is true, which is set when IsEntryFocused turns false. The type
 * flags also switch the entry's keyboard, and phone mode regroups the digits on every text change.
 */
#region Usings

using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;

using Norrotec.Native.Effects;
using Norrotec.Native.Elements;
using Norrotec.Native.Helpers;
using Norrotec.Native.Models.UI;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

#endregion

namespace Norrotec.Native.Controls.Editors
{
	public partial class TextEditor : BaseContentView, IComposeEntries
	{
		/// <summary>
		/// Latest map from error kind to message, replaced as a whole by ComputeErrors.
		/// SetErrorText, ApplyVisuals and ComputeValidity read its Count, and the shown code only
		/// calls them after it has been assigned.
		/// </summary>
		private Dictionary<ErrorKind, string> _errors;
		/// <summary>
		/// Backing field for IsAutoFocusPreventable; once it is true, an AutoFocusEffect is
		/// attached to this view.
		/// </summary>
		private bool _isAutoFocusPreventable;

		#region Text Constants

		/// <summary>
		/// Each error text is looked up by token, and the second argument is the English fallback
		/// passed to API.Localize.
		/// </summary>
		public string Text_Error_Numeric
		{
			get { return API.Localize(I18NToken.SingelLine_Numeric, "Must be a number."); }
		}

		public string Text_Error_Email
		{
			get { return API.Localize(I18NToken.SingleLine_Valid_Email, "Must be a valid email format."); }
		}

		public string Text_Error_Phone
		{
			get { return API.Localize(I18NToken.SingleLine_Invalid_Phone, "Please enter a valid U.S. mobile number."); }
		}

		public string Text_Error_MinLength
		{
			// Placeholder {0} receives the field label and {1} receives the MinLength value, as
			// filled in by ComputeErrors.
			get { return API.Localize(I18NToken.SingleLine_Minimum_Length, "{0} has a minimum length of {1}."); }
		}

		public string Text_Error_MaxLength
		{
			get { return API.Localize(I18NToken.SingleLine_Maximum_Length, "{0} has a maximum length of {1}."); }
		}

		public string Text_Error_Empty
		{
			get { return API.Localize(I18NToken.SingleLine_Empty, "{0} cannot be empty."); }
		}

		public string Text_Error_Field
		{
			get { return API.Localize(I18NToken.SingleLine_Field, "Field"); }
		}

		#endregion

		/// <summary>
		/// Cache for FocusEntryCommand, created on first read.
		/// </summary>
		private Command _focusEntryCommand;

		public TextEditor() : base(nameof(TextEditor))
		{
			InitializeComponent();
		}

		#region Properties

		protected Dictionary<ErrorKind, string> Errors
		{
			get => _errors;
			set => SetProperty(ref _errors, value);
		}

		public bool IsAutoFocusPreventable
		{
			get => _isAutoFocusPreventable;
			set
			{
				SetProperty(ref _isAutoFocusPreventable, value);

				if(_isAutoFocusPreventable)
				{
					// The lookup keeps repeated true assignments from adding a second
					// AutoFocusEffect. Setting the property back to false does not remove an
					// effect that was added earlier.
					if(Effects.FirstOrDefault(x => x is AutoFocusEffect) == null)
					{
						Effects.Add(new AutoFocusEffect());
					}
				}
			}
		}

		public bool IsEntryFocused
		{
			get => ((bool)(GetValue(IsEntryFocusedProperty)));
			set => SetValue(IsEntryFocusedProperty, value);
		}

		public string LabelText
		{
			get => ((string)(GetValue(LabelTextProperty)));
			set => SetValue(LabelTextProperty, value);
		}

		public string PlaceholderText
		{
			get => ((string)(GetValue(PlaceholderTextProperty)));
			set => SetValue(PlaceholderTextProperty, value);
		}

		/// <summary>
		/// Keeps the property-change weaver from adding its own notification to this property.
		/// Changes arrive through EntryTextProperty instead, and OnPropertyChanged handles them
		/// there.
		/// </summary>
		[PropertyChanged.DoNotNotify]
		public string EntryText
		{
			get => ((string)(GetValue(EntryTextProperty)));
			set => SetValue(EntryTextProperty, value);
		}

		public bool WasTouched
		{
			get => ((bool)(GetValue(WasTouchedProperty)));
			set => SetValue(WasTouchedProperty, value);
		}

		public ReturnType ReturnType
		{
			get => ((ReturnType)(GetValue(ReturnTypeProperty)));
			set => SetValue(ReturnTypeProperty, value);
		}

		public System.Windows.Input.ICommand ReturnCommand
		{
			get => ((System.Windows.Input.ICommand)(GetValue(ReturnCommandProperty)));
			set => SetValue(ReturnCommandProperty, value);
		}

		public string HintText
		{
			get => ((string)(GetValue(HintTextProperty)));
			set => SetValue(HintTextProperty, value);
		}

		public bool IsNumeric
		{
			get => ((bool)(GetValue(IsNumericProperty)));
			set => SetValue(IsNumericProperty, value);
		}

		public bool IsEmail
		{
			get => ((bool)(GetValue(IsEmailProperty)));
			set => SetValue(IsEmailProperty, value);
		}

		public bool IsPhoneNumber
		{
			get => ((bool)(GetValue(IsPhoneNumberProperty)));
			set => SetValue(IsPhoneNumberProperty, value);
		}

		public int? MinLength
		{
			get => ((int?)(GetValue(MinLengthProperty)));
			set => SetValue(MinLengthProperty, value);
		}

		public int? MaxLength
		{
			get => ((int?)(GetValue(MaxLengthProperty)));
			set => SetValue(MaxLengthProperty, value);
		}

		public bool IsPassword
		{
			get => ((bool)(GetValue(IsPasswordProperty)));
			set => SetValue(IsPasswordProperty, value);
		}

		public string CustomErrorMessage
		{
			get => ((string)(GetValue(CustomErrorMessageProperty)));
			set => SetValue(CustomErrorMessageProperty, value);
		}

		public bool IsCustomErrorVisible
		{
			get => ((bool)(GetValue(IsCustomErrorVisibleProperty)));
			set => SetValue(IsCustomErrorVisibleProperty, value);
		}

		public bool IsRequired
		{
			get => ((bool)(GetValue(IsRequiredProperty)));
			set => SetValue(IsRequiredProperty, value);
		}

		public bool IsValid
		{
			get => ((bool)(GetValue(IsValidProperty)));
			set => SetValue(IsValidProperty, value);
		}

		public string LabelFontFamily
		{
			get => ((string)(GetValue(LabelFontFamilyProperty)));
			set => SetValue(LabelFontFamilyProperty, value);
		}

		public string PhoneCountryCode
		{
			get => ((string)(GetValue(PhoneCountryCodeProperty)));
			set => SetValue(PhoneCountryCodeProperty, value);
		}

		#endregion Properties

		#region Commands

		public Command FocusEntryCommand
		{
			get => _focusEntryCommand ?? (_focusEntryCommand = new Command(FocusEntry));
		}

		public void FocusEntry()
		{
			ExecuteMethod(nameof(FocusEntry), () => { editorEntry.Focus(); });
		}

		#endregion Commands

		#region Bindable Properties

		/// <summary>
		/// Each if below is independent and runs after the base notification. Setting WasTouched or
		/// EntryText from inside a branch re-enters this method with that property's name when the
		/// value actually changes, so errors can be recomputed more than once for one event.
		/// </summary>
		protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
		{
			ExecuteMethod(nameof(OnPropertyChanged), () =>
			{
				base.OnPropertyChanged(propertyName);
				if(propertyName == IsEntryFocusedProperty.PropertyName)
				{
					// Leaving the field marks it touched, so validation messages only appear after
					// the first blur and not while the user is still typing for the first time.
					if(!IsEntryFocused)
					{
						WasTouched = true;
					}

					Errors = ComputeErrors();
					SetErrorText();
					ApplyVisuals();
				}

				if(propertyName == EntryTextProperty.PropertyName)
				{
					Errors = ComputeErrors();
					SetErrorText();
					ApplyVisuals();

					// FormatAsPhoneNumber writes EntryText again, which re-enters this branch. The
					// recursion stops because reformatting an already formatted value gives the
					// same string. For example, "555 123 4567" strips back to "5551234567" and
					// regroups identically, so SetValue raises no further change.
					if(IsPhoneNumber)
					{
						FormatAsPhoneNumber();
					}
				}

				if(propertyName == IsCustomErrorVisibleProperty.PropertyName)
				{
					Errors = ComputeErrors();
					SetErrorText();
					ApplyVisuals();
				}

				if(propertyName == IsNumericProperty.PropertyName)
				{
					if(IsNumeric)
					{
						editorEntry.Keyboard = Keyboard.Numeric;
					}
					else
					{
						editorEntry.Keyboard = Keyboard.Default;
					}
				}

				// String literal matching the protected Errors property; the change raised for it
				// keeps IsValid in step with the error map.
				if(propertyName == "Errors")
				{
					ComputeValidity();
				}

				if(propertyName == WasTouchedProperty.PropertyName)
				{
					Errors = ComputeErrors();
					SetErrorText();
					ApplyVisuals();
				}

				if(propertyName == "IsEmail")
				{
					if(IsEmail)
					{
						editorEntry.Keyboard = Keyboard.Email;
					}
					else
					{
						editorEntry.Keyboard = Keyboard.Default;
					}
				}

				if(propertyName == IsPhoneNumberProperty.PropertyName)
				{
					if(IsPhoneNumber)
					{
						editorEntry.Keyboard = Keyboard.Telephone;
					}
					else
					{
						editorEntry.Keyboard = Keyboard.Default;
					}
				}

				if(propertyName == ReturnTypeProperty.PropertyName)
				{
					// Only Go keeps the bound ReturnCommand. The return leaves the whole handler,
					// while every other value falls through and clears ReturnCommand.
					switch(ReturnType)
					{
						case ReturnType.Go: return;
						case ReturnType.Done:
						case ReturnType.Next:
						case ReturnType.Search:
						case ReturnType.Send:
						case ReturnType.Default:
						default: break;
					}

					ReturnCommand = null;
				}
			});
		}

		#endregion Bindable Properties

		#region Logic

		/// <summary>
		/// Strips every non-digit, then groups by digit count. With 4–6 digits, "55512" becomes
		/// "555 12". With 7–10 digits, "(555) 123-4567" becomes "555 123 4567". With 1–3 or 11 or
		/// more digits, only the bare digits are kept. Null or whitespace-only text is left
		/// untouched.
		/// </summary>
		public void FormatAsPhoneNumber()
		{
			ExecuteMethod("FormatAsPhoneNumber", () =>
			{
				if(!string.IsNullOrWhiteSpace(EntryText))
				{
					string r = new Regex(@"\D").Replace(EntryText, string.Empty);
					int len = r.Length;
					if(len > 3 && len < 7)
					{
						r = r.Substring(0, 3) + " " + r.Substring(3);
					}
					else if(len > 6 && len < 11)
					{
						r = r.Substring(0, 3) + " " + r.Substring(3, 3) + " " + r.Substring(6);
					}
					EntryText = r;
				}
			});
		}

		/// <summary>
		/// Builds a fresh map of every failing rule. The label used in messages comes from
		/// editorLabel or the localized "Field", with asterisks removed, so "Email*" becomes
		/// "Email".
		/// </summary>
		protected Dictionary<ErrorKind, string> ComputeErrors()
		{
			return ExecuteFunction(nameof(ComputeErrors),
								   () =>
								   {
									   var errs = new Dictionary<ErrorKind, string>();

									   string label = !string.IsNullOrEmpty(editorLabel.Text) ? editorLabel.Text : Text_Error_Field;
									   label = label.Replace("*", "");

									   // Format and length rules only apply when the field is
									   // required or has text. An optional empty field can
									   // therefore only carry the custom error. A required empty
									   // field also fails every enabled format and length rule,
									   // because each validator returns false on empty text.
									   if(IsRequired || !string.IsNullOrEmpty(EntryText))
									   {
										   if(IsNumeric && !IsEntryNumericValid())
										   {
											   errs[ErrorKind.numeric] = Text_Error_Numeric;
										   }

										   if(IsEmail && !IsEntryEmailValid())
										   {
											   errs[ErrorKind.email] = Text_Error_Email;
										   }

										   if(IsPhoneNumber && !IsEntryPhoneValid())
										   {
											   errs[ErrorKind.phone] = Text_Error_Phone;
										   }

										   if(MinLength != null && !IsEntryMinLenValid())
										   {
											   errs[ErrorKind.min] = string.Format(Text_Error_MinLength,
																				   label,
																				   MinLength);
										   }

										   if(MaxLength != null && !IsEntryMaxLenValid())
										   {
											   errs[ErrorKind.max] = string.Format(Text_Error_MaxLength,
																				   label,
																				   MaxLength);
										   }

										   if(IsCustomErrorVisible)
										   {
											   errs[ErrorKind.custom] = CustomErrorMessage;
										   }

										   // Uses IsNullOrWhiteSpace, so a required field holding
										   // only spaces counts as empty, while the length checks
										   // still count those spaces.
										   if(string.IsNullOrWhiteSpace(EntryText) && IsRequired)
										   {
											   errs[ErrorKind.empty] = string.Format(Text_Error_Empty, label);
										   }
									   }
									   else if(IsCustomErrorVisible)
									   {
										   errs[ErrorKind.custom] = CustomErrorMessage;
									   }

									   return errs;
								   }
			);
		}

		/// <summary>
		/// Shows exactly one message, in this priority: custom, empty, email, max, min, numeric,
		/// phone. With no errors or an untouched field, errorLabel.Text keeps its previous value,
		/// and ApplyVisuals selects a state without error.
		/// </summary>
		protected void SetErrorText()
		{
			ExecuteMethod(nameof(SetErrorText),
						  () =>
						  {
							  if(Errors.Count > 0 && WasTouched)
							  {
								  if(Errors.ContainsKey(ErrorKind.custom))
								  {
									  errorLabel.Text = Errors[ErrorKind.custom];
								  }
								  else if(Errors.ContainsKey(ErrorKind.empty))
								  {
									  errorLabel.Text = Errors[ErrorKind.empty];
								  }
								  else if(Errors.ContainsKey(ErrorKind.email))
								  {
									  errorLabel.Text = Errors[ErrorKind.email];
								  }
								  else if(Errors.ContainsKey(ErrorKind.max))
								  {
									  errorLabel.Text = Errors[ErrorKind.max];
								  }
								  else if(Errors.ContainsKey(ErrorKind.min))
								  {
									  errorLabel.Text = Errors[ErrorKind.min];
								  }
								  else if(Errors.ContainsKey(ErrorKind.numeric))
								  {
									  errorLabel.Text = Errors[ErrorKind.numeric];
								  }
								  else if(Errors.ContainsKey(ErrorKind.phone))
								  {
									  errorLabel.Text = Errors[ErrorKind.phone];
								  }
							  }
						  }
			);
		}

		/// <summary>
		/// Valid only when the text is non-empty and every character passes char.IsDigit. There is
		/// no sign or decimal point, so "-3" and "12.5" fail.
		/// </summary>
		protected bool IsEntryNumericValid()
		{
			return ExecuteFunction(nameof(IsEntryNumericValid),
								   () =>
								   {
									   if(!string.IsNullOrEmpty(EntryText))
									   {
										   if(!EntryText.All(char.IsDigit))
										   {
											   return false;
										   }

										   return true;
									   }

									   return false;
								   }
			);
		}

		protected bool IsEntryPhoneValid()
		{
			return ExecuteFunction(nameof(IsEntryPhoneValid),
								   () =>
								   {
									   // Whitespace-only text is rejected here before the check is
									   // handed to ValidationUtility.
									   if(!string.IsNullOrWhiteSpace(EntryText)
									   && ValidationUtility.IsValidPhoneNumber(EntryText))
									   {
										   return true;
									   }

									   return false;
								   }
			);
		}

		protected bool IsEntryEmailValid()
		{
			return ExecuteFunction(nameof(IsEntryEmailValid),
								   () =>
								   {
									   // Empty or null text is never a valid email; any other text
									   // is passed to ValidationUtility.IsValidEmail.
									   return !string.IsNullOrEmpty(EntryText)
									   && ValidationUtility.IsValidEmail(EntryText);
								   }
			);
		}

		protected bool IsEntryMinLenValid()
		{
			return ExecuteFunction(nameof(IsEntryMinLenValid),
								   () =>
								   {
									   if(!string.IsNullOrEmpty(EntryText))
									   {
										   // Empty text fails the minimum check instead of being
										   // skipped. ComputeErrors only calls this method when
										   // MinLength has a value, so the nullable comparison
										   // always has a number to compare against.
										   if(EntryText.Length < MinLength)
										   {
											   return false;
										   }

										   return true;
									   }

									   return false;
								   }
			);
		}

		protected bool IsEntryMaxLenValid()
		{
			return ExecuteFunction(nameof(IsEntryMaxLenValid),
								   () =>
								   {
									   // Empty text also fails the maximum check. For example,
									   // with MaxLength 5, "abcdef" (6 characters) fails and "abc"
									   // passes.
									   if(!string.IsNullOrEmpty(EntryText))
									   {
										   if(EntryText.Length > MaxLength)
										   {
											   return false;
										   }

										   return true;
									   }

									   return false;
								   }
			);
		}

		/// <summary>
		/// IsValid follows only the error count and ignores WasTouched. A field can therefore be
		/// invalid before any message is visible.
		/// </summary>
		protected void ComputeValidity()
		{
			ExecuteMethod(nameof(ComputeValidity),
						  () =>
						  {
							  if(Errors.Count > 0)
							  {
								  IsValid = false;
							  }
							  else
							  {
								  IsValid = true;
							  }
						  }
			);
		}

		/// <summary>
		/// Reads the inner entry's IsFocused rather than IsEntryFocused. It picks one of six states
		/// from focus crossed with error-shown, hint-present or plain. An error only wins when the
		/// field was touched, and a hint only shows when there is no visible error.
		/// </summary>
		protected void ApplyVisuals()
		{
			ExecuteMethod(nameof(ApplyVisuals), () =>
			{
				if(editorEntry.IsFocused)
				{
					if(Errors.Count > 0 && WasTouched)
					{
						SetVisualState("FocusedHasError");
					}
					else if(!string.IsNullOrEmpty(HintText))
					{
						SetVisualState("FocusedHasHint");
					}
					else
					{
						SetVisualState("Focused");
					}
				}
				else
				{
					if(Errors.Count > 0 && WasTouched)
					{
						SetVisualState("UnfocusedHasError");
					}
					else if(!string.IsNullOrEmpty(HintText))
					{
						SetVisualState("UnfocusedHasHint");
					}
					else
					{
						SetVisualState("Unfocused");
					}
				}
			});
		}

		/// <summary>
		/// Sends the same state name to all five child elements, so each element must define these
		/// state names for the change to take effect.
		/// </summary>
		protected void SetVisualState(string visualState)
		{
			ExecuteMethod(nameof(SetVisualState), () =>
			{
				VisualStateManager.GoToState(editorLabel, visualState);
				VisualStateManager.GoToState(editorEntry, visualState);
				VisualStateManager.GoToState(editorBar, visualState);
				VisualStateManager.GoToState(hintLabel, visualState);
				VisualStateManager.GoToState(errorLabel, visualState);
			});
		}

		/// <summary>
		/// Returns false for touches on editorLabel or editorBar, so taps on them keep editing
		/// active. Any other element, including null, returns true.
		/// </summary>
		public bool ShouldTouchEndEditing(VisualElement touchSourceElement)
		{
			return ExecuteFunction(nameof(ShouldTouchEndEditing),
								   () =>
								   {
									   bool result = true;

									   if(touchSourceElement == editorLabel || touchSourceElement == editorBar)
									   {
										   result = false;
									   }

									   return result;
								   }
			);
		}

		#endregion Logic

		/// <summary>
		/// Reports the inner entry's own focus, which can differ from the bindable IsEntryFocused
		/// value.
		/// </summary>
		public bool HasFocusedEntry { get => editorEntry.IsFocused; }

		/// <summary>
		/// Exposes the inner Entry so callers can reach it directly.
		/// </summary>
		public Entry Entry => editorEntry;
	}
}
