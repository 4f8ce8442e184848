/*
 * Registers the bindable properties of the TextEditor control, covering its text, labels, error
 * display, input kind, length bounds, validity state and phone formatting. Each property is
 * created with BindableProperty.Create, which takes the property name, its value type, the owning
 * type, a default value and a default binding mode. Most use OneWay, so values flow from a bound
 * source into the control; the entered text and the validity flag are the exceptions.
 */
using System.Windows.Input;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;


using Norrotec.Native.Elements;
using Norrotec.Native.Effects;
using Norrotec.Native.Controls.Buttons;
using Norrotec.Native.Core;
using Xamarin.Essentials;

namespace Norrotec.Native.Controls.Editors
{
    public partial class TextEditor : BaseContentView, IComposeEntries
    {

        /// <summary>
        /// The string passed as the first argument is the property name that XAML and bindings
        /// refer to, so it must stay in step with the field name minus its Property suffix.
        /// </summary>
        public static readonly BindableProperty IsEntryFocusedProperty = BindableProperty.Create("IsEntryFocused", typeof(bool), typeof(TextEditor), null, BindingMode.OneWay);

        public static readonly BindableProperty LabelTextProperty = BindableProperty.Create("LabelText", typeof(string), typeof(TextEditor), null, BindingMode.OneWay);

        public static readonly BindableProperty PlaceholderTextProperty = BindableProperty.Create("PlaceholderText", typeof(string), typeof(TextEditor), null, BindingMode.OneWay);

        /// <summary>
        /// TwoWay lets text typed into the editor be written back to the bound source, as well as
        /// source changes updating the editor.
        /// </summary>
        public static readonly BindableProperty EntryTextProperty = BindableProperty.Create("EntryText", typeof(string), typeof(TextEditor), null, BindingMode.TwoWay);

        public static readonly BindableProperty WasTouchedProperty = BindableProperty.Create("WasTouched", typeof(bool), typeof(TextEditor), null, BindingMode.OneWay);

        public static readonly BindableProperty ReturnTypeProperty = BindableProperty.Create("ReturnType", typeof(ReturnType), typeof(TextEditor), null, BindingMode.OneWay);

        public static readonly BindableProperty ReturnCommandProperty = BindableProperty.Create("ReturnCommand", typeof(ICommand), typeof(TextEditor), null, BindingMode.OneWay);

        /// <summary>
        /// Defaults to an empty string rather than null, so readers of HintText get a string even
        /// when none was set.
        /// </summary>
        public static readonly BindableProperty HintTextProperty = BindableProperty.Create("HintText", typeof(string), typeof(TextEditor), "", BindingMode.OneWay);

        public static readonly BindableProperty IsNumericProperty = BindableProperty.Create("IsNumeric", typeof(bool), typeof(TextEditor), false, BindingMode.OneWay);

        public static readonly BindableProperty IsEmailProperty = BindableProperty.Create("IsEmail", typeof(bool), typeof(TextEditor), null, BindingMode.OneWay);

        /// <summary>
        /// Typed int? so the bound stays null unless set.
        /// </summary>
        public static readonly BindableProperty MinLengthProperty = BindableProperty.Create("MinLength", typeof(int?), typeof(TextEditor), null, BindingMode.OneWay);

        public static readonly BindableProperty IsPhoneNumberProperty = BindableProperty.Create("IsPhoneNumber", typeof(bool), typeof(TextEditor), null, BindingMode.OneWay);

        public static readonly BindableProperty MaxLengthProperty = BindableProperty.Create("MaxLength", typeof(int?), typeof(TextEditor), null, BindingMode.OneWay);

        public static readonly BindableProperty IsPasswordProperty = BindableProperty.Create("IsPassword", typeof(bool), typeof(TextEditor), null, BindingMode.OneWay);

        public static readonly BindableProperty CustomErrorMessageProperty = BindableProperty.Create("CustomErrorMessage", typeof(string), typeof(TextEditor), null, BindingMode.OneWay);

        public static readonly BindableProperty IsCustomErrorVisibleProperty = BindableProperty.Create("IsCustomErrorVisible", typeof(bool), typeof(TextEditor), null, BindingMode.OneWay);

        public static readonly BindableProperty IsRequiredProperty = BindableProperty.Create("IsRequired", typeof(bool), typeof(TextEditor), false, BindingMode.OneWay);

        /// <summary>
        /// OneWayToSource means the control pushes its validity out to the bound source, for
        /// example a view model, and a value set on the source is not pushed into the control.
        /// </summary>
        public static readonly BindableProperty IsValidProperty = BindableProperty.Create("IsValid", typeof(bool), typeof(TextEditor), false, BindingMode.OneWayToSource);

        /// <summary>
        /// Default is the font family name "QuicksandBold".
        /// </summary>
        public static readonly BindableProperty LabelFontFamilyProperty = BindableProperty.Create("LabelFontFamily", typeof(string), typeof(TextEditor), "QuicksandBold", BindingMode.OneWay);

        /// <summary>
        /// Defaults to the country code constant held in AppAssumptions.
        /// </summary>
        public static readonly BindableProperty PhoneCountryCodeProperty = BindableProperty.Create("PhoneCountryCode", typeof(string), typeof(TextEditor), AppAssumptions.DEFAULT_US_PHONE_COUNTRY_CODE, BindingMode.OneWay);
    }
}
