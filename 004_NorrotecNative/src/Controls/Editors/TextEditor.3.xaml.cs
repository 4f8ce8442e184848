using System.Windows.Input;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using DeviceCore;

using Norrotec.Native.Enums;
using Norrotec.Native.Elements;
using Norrotec.Native.Effects;
using Norrotec.Native.Interfaces;
using Norrotec.Lib;
using Norrotec.Native.Controls.Buttons;
using Xamarin.Essentials;

namespace Norrotec.Native.Controls.Editors
{
    public partial class TextEditor : BaseContentView, IComposeEntries
    {

        public static readonly BindableProperty IsEntryFocusedProperty = BindableProperty.Create("IsEntryFocused", typeof(bool), typeof(TextEditor), null, BindingMode.OneWay);

        public static readonly BindableProperty LabelTextProperty = BindableProperty.Create("LabelText", typeof(string), typeof(TextEditor), null, BindingMode.OneWay);

        public static readonly BindableProperty PlaceholderTextProperty = BindableProperty.Create("PlaceholderText", typeof(string), typeof(TextEditor), null, BindingMode.OneWay);

        public static readonly BindableProperty EntryTextProperty = BindableProperty.Create("EntryText", typeof(string), typeof(TextEditor), null, BindingMode.TwoWay);

        public static readonly BindableProperty WasTouchedProperty = BindableProperty.Create("WasTouched", typeof(bool), typeof(TextEditor), null, BindingMode.OneWay);

        public static readonly BindableProperty ReturnTypeProperty = BindableProperty.Create("ReturnType", typeof(ReturnType), typeof(TextEditor), null, BindingMode.OneWay);

        public static readonly BindableProperty ReturnCommandProperty = BindableProperty.Create("ReturnCommand", typeof(ICommand), typeof(TextEditor), null, BindingMode.OneWay);

        public static readonly BindableProperty HintTextProperty = BindableProperty.Create("HintText", typeof(string), typeof(TextEditor), "", BindingMode.OneWay);

        public static readonly BindableProperty IsNumericProperty = BindableProperty.Create("IsNumeric", typeof(bool), typeof(TextEditor), false, BindingMode.OneWay);

        public static readonly BindableProperty IsEmailProperty = BindableProperty.Create("IsEmail", typeof(bool), typeof(TextEditor), null, BindingMode.OneWay);

        public static readonly BindableProperty MinLengthProperty = BindableProperty.Create("MinLength", typeof(int?), typeof(TextEditor), null, BindingMode.OneWay);

        public static readonly BindableProperty IsPhoneNumberProperty = BindableProperty.Create("IsPhoneNumber", typeof(bool), typeof(TextEditor), null, BindingMode.OneWay);

        public static readonly BindableProperty MaxLengthProperty = BindableProperty.Create("MaxLength", typeof(int?), typeof(TextEditor), null, BindingMode.OneWay);

        public static readonly BindableProperty IsPasswordProperty = BindableProperty.Create("IsPassword", typeof(bool), typeof(TextEditor), null, BindingMode.OneWay);

        public static readonly BindableProperty CustomErrorMessageProperty = BindableProperty.Create("CustomErrorMessage", typeof(string), typeof(TextEditor), null, BindingMode.OneWay);

        public static readonly BindableProperty IsCustomErrorVisibleProperty = BindableProperty.Create("IsCustomErrorVisible", typeof(bool), typeof(TextEditor), null, BindingMode.OneWay);

        public static readonly BindableProperty IsRequiredProperty = BindableProperty.Create("IsRequired", typeof(bool), typeof(TextEditor), false, BindingMode.OneWay);

        /// <summary>
        /// OneWayToSource pushes IsValid out to the bound view model. A value set on the source
        /// never flows back into the control.
        /// </summary>
        public static readonly BindableProperty IsValidProperty = BindableProperty.Create("IsValid", typeof(bool), typeof(TextEditor), false, BindingMode.OneWayToSource);

        public static readonly BindableProperty LabelFontFamilyProperty = BindableProperty.Create("LabelFontFamily", typeof(string), typeof(TextEditor), "QuicksandBold", BindingMode.OneWay);

        /// <summary>
        /// This prefix is used whenever no country code is bound.
        /// </summary>
        public static readonly BindableProperty PhoneCountryCodeProperty = BindableProperty.Create("PhoneCountryCode", typeof(string), typeof(TextEditor), "+1", BindingMode.OneWay);

        protected override async void OnPropertyChanged(string propertyName)
        {
            base.OnPropertyChanged(propertyName);

            if (propertyName == IsEntryFocusedProperty.PropertyName)
            {
                // Losing focus marks the field as touched. The WasTouched change re-enters this
                // method, so errors are computed once here and again in the WasTouched block.
                if (IsEntryFocused == false)
                    WasTouched = true;

                Errors = ComputeErrors();
                SetErrorText();
                ApplyVisuals();
            }

            if (propertyName == EntryTextProperty.PropertyName)
            {
                Errors = ComputeErrors();
                SetErrorText();
                ApplyVisuals();

                // Errors are computed before formatting, so this pass validates the text exactly
                // as it was typed.
                if(IsPhoneNumber)
                    FormatAsPhoneNumber();
            }

            // Toggling the custom error refreshes the error text and visuals without the text
            // changing.
            if (propertyName == IsCustomErrorVisibleProperty.PropertyName)
            {
                Errors = ComputeErrors();
                SetErrorText();
                ApplyVisuals();
            }

            // IsNumeric, IsEmail and IsPhoneNumber all write the same Keyboard, and the flag that
            // changed last wins. Clearing any one of them resets to Default even if another flag
            // is still set.
            if(propertyName == IsNumericProperty.PropertyName)
            {
                if (IsNumeric)
                    editorEntry.Keyboard = Keyboard.Numeric;
                else
                    editorEntry.Keyboard = Keyboard.Default;
            }

            // Assigning Errors in the blocks above raises this name again, so validity is
            // recomputed from inside those same calls.
            if (propertyName == "Errors")
                ComputeValidity();

            if (propertyName == WasTouchedProperty.PropertyName)
            {
                Errors = ComputeErrors();
                SetErrorText();
                ApplyVisuals();
            }

            if (propertyName == "IsEmail")
            {
                if(IsEmail)
                    editorEntry.Keyboard = Keyboard.Email;
                else
                    editorEntry.Keyboard = Keyboard.Default;
            }

            if(propertyName == IsPhoneNumberProperty.PropertyName)
            {
                if(IsPhoneNumber)
                    editorEntry.Keyboard = Keyboard.Telephone;
                else
                    editorEntry.Keyboard = Keyboard.Default;
            }

            if(propertyName == ReturnTypeProperty.PropertyName)
            {
                switch(ReturnType)
                {
                    case Xamarin.Forms.ReturnType.Default:
                        break;
                    case Xamarin.Forms.ReturnType.Done:
                        break;
                    case Xamarin.Forms.ReturnType.Go:
                        // This leaves OnPropertyChanged entirely rather than the switch. It is
                        // safe only while this block stays last; any handler added below it would
                        // be skipped for Go.
                        return;
                    case Xamarin.Forms.ReturnType.Next:
                        break;
                    case Xamarin.Forms.ReturnType.Search:
                        break;
                    case Xamarin.Forms.ReturnType.Send:
                        break;
                }

                // Every return type except Go reaches this line, as do values not listed in the
                // switch, so a command bound to ReturnCommand is kept only while ReturnType is Go.
                ReturnCommand = null;
            }
        }
    }
}
