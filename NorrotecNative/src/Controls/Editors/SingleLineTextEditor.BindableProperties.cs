/*
 * Declares the bindable properties that let a page configure this single-line text editor. They
 * cover commands for text changes and the return key, keyboard and masking flags, label and
 * placeholder text, validation state and error messages, and optional length bounds. Each static
 * read-only field registers one property through Xamarin.Forms' BindableProperty.Create, under the
 * name of its matching instance property and with this editor as the declaring type. The key
 * objects are shared by every editor, while each instance stores its own values against them. All
 * use one-way binding, so values flow from a bound source into the control and are never pushed
 * back through that binding.
 */
using System.Windows.Input;
using Norrotec.Native.Effects;
using Norrotec.Native.Elements;
using FFImageLoading.Svg.Forms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrotec.Native.Controls.Editors
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SingleLineTextEditor : BaseContentView, IComposeEntries
    {
        #region Bindable Properties

        /// <summary>
        /// Defaults to null, so the editor holds no text-change command until one is bound or
        /// assigned.
        /// </summary>
        public static readonly BindableProperty TextChangeCommandProperty =
            BindableProperty.Create(
                propertyName: nameof(TextChangeCommand),
                returnType: typeof(ICommand),
                declaringType: typeof(SingleLineTextEditor),
                defaultValue: default(ICommand),
                defaultBindingMode: BindingMode.OneWay);


        /// <summary>
        /// The property and its return type share the name ReturnType, so the nameof here resolves
        /// to the editor's instance property while typeof names the Xamarin.Forms enum.
        /// </summary>
        public static readonly BindableProperty ReturnTypeProperty =
            BindableProperty.Create(
                propertyName: nameof(ReturnType),
                returnType: typeof(ReturnType),
                declaringType: typeof(SingleLineTextEditor),
                defaultValue: null,
                defaultBindingMode: BindingMode.OneWay);

        /// <summary>
        /// Kept apart from TextChangeCommand, so the return key and text edits can be wired to
        /// different commands; it also starts as null.
        /// </summary>
        public static readonly BindableProperty ReturnCommandProperty =
            BindableProperty.Create(
                propertyName: nameof(ReturnCommand),
                returnType: typeof(ICommand),
                declaringType: typeof(SingleLineTextEditor),
                defaultValue: default(ICommand),
                defaultBindingMode: BindingMode.OneWay);

        public static readonly BindableProperty IsNumericProperty =
            BindableProperty.Create(
                propertyName: nameof(IsNumeric),
                returnType: typeof(bool),
                declaringType: typeof(SingleLineTextEditor),
                defaultValue: null,
                defaultBindingMode: BindingMode.OneWay);

        public static readonly BindableProperty IsPasswordProperty =
            BindableProperty.Create(
                propertyName: nameof(IsPassword),
                returnType: typeof(bool),
                declaringType: typeof(SingleLineTextEditor),
                defaultValue: null,
                defaultBindingMode: BindingMode.OneWay);

        public static readonly BindableProperty LabelTextProperty =
            BindableProperty.Create(
                propertyName: nameof(LabelText),
                returnType: typeof(string),
                declaringType: typeof(SingleLineTextEditor),
                defaultValue: default(string),
                defaultBindingMode: BindingMode.OneWay);

        public static readonly BindableProperty EntryPlaceholderProperty =
            BindableProperty.Create(
                propertyName: nameof(EntryPlaceholder),
                returnType: typeof(string),
                declaringType: typeof(SingleLineTextEditor),
                defaultValue: default(string),
                defaultBindingMode: BindingMode.OneWay);

        /// <summary>
        /// Defaults to string.Empty rather than null, unlike the label, placeholder and
        /// error-message properties, so code reading it before any binding gets an empty string.
        /// Under one-way binding, text typed into the editor does not update a bound view-model
        /// property through this binding.
        /// </summary>
        public static readonly BindableProperty EntryTextProperty =
            BindableProperty.Create(
                propertyName: nameof(EntryText),
                returnType: typeof(string),
                declaringType: typeof(SingleLineTextEditor),
                defaultValue: string.Empty,
                defaultBindingMode: BindingMode.OneWay);

        /// <summary>
        /// With one-way binding a source can push a focus state into the control, but focus changes
        /// made inside the control are not reported back through the binding.
        /// </summary>
        public static readonly BindableProperty EntryIsFocusedProperty =
            BindableProperty.Create(
                propertyName: nameof(EntryIsFocused),
                returnType: typeof(bool),
                declaringType: typeof(SingleLineTextEditor),
                defaultValue: null,
                defaultBindingMode: BindingMode.OneWay);

        public static readonly BindableProperty ErrorMessageProperty =
            BindableProperty.Create(
                propertyName: nameof(ErrorMessage),
                returnType: typeof(string),
                declaringType: typeof(SingleLineTextEditor),
                defaultValue: default(string),
                defaultBindingMode: BindingMode.OneWay);

        /// <summary>
        /// A second string slot, separate from ErrorMessage, with its own flag ShowCustomError
        /// registered further down.
        /// </summary>
        public static readonly BindableProperty CustomErrorMessageProperty =
            BindableProperty.Create(
                propertyName: nameof(CustomErrorMessage),
                returnType: typeof(string),
                declaringType: typeof(SingleLineTextEditor),
                defaultValue: default(string),
                defaultBindingMode: BindingMode.OneWay);

        public static readonly BindableProperty WasTouchedProperty =
            BindableProperty.Create(
                propertyName: nameof(WasTouched),
                returnType: typeof(bool),
                declaringType: typeof(SingleLineTextEditor),
                defaultValue: null,
                defaultBindingMode: BindingMode.OneWay);

        /// <summary>
        /// Because this is one-way, a bound view model cannot learn the editor's validity through
        /// this binding; it can only supply a value.
        /// </summary>
        public static readonly BindableProperty IsValidProperty =
            BindableProperty.Create(
                propertyName: nameof(IsValid),
                returnType: typeof(bool),
                declaringType: typeof(SingleLineTextEditor),
                defaultValue: null,
                defaultBindingMode: BindingMode.OneWay);

        public static readonly BindableProperty ShowCustomErrorProperty =
            BindableProperty.Create(
                propertyName: nameof(ShowCustomError),
                returnType: typeof(bool),
                declaringType: typeof(SingleLineTextEditor),
                defaultValue: null,
                defaultBindingMode: BindingMode.OneWay);

        public static readonly BindableProperty IsEmailProperty =
            BindableProperty.Create(
                propertyName: nameof(IsEmail),
                returnType: typeof(bool),
                declaringType: typeof(SingleLineTextEditor),
                defaultValue: null,
                defaultBindingMode: BindingMode.OneWay);

        /// <summary>
        /// Declared as int? with a null default, so no lower bound is set until a value is
        /// supplied; a plain int would have started at 0.
        /// </summary>
        public static readonly BindableProperty MinLengthProperty =
            BindableProperty.Create(
                propertyName: nameof(MinLength),
                returnType: typeof(int?),
                declaringType: typeof(SingleLineTextEditor),
                defaultValue: default(int?),
                defaultBindingMode: BindingMode.OneWay);

        /// <summary>
        /// Also nullable, so an unset maximum (null) stays distinct from an explicit maximum of 0.
        /// </summary>
        public static readonly BindableProperty MaxLengthProperty =
            BindableProperty.Create(
                propertyName: nameof(MaxLength),
                returnType: typeof(int?),
                declaringType: typeof(SingleLineTextEditor),
                defaultValue: default(int?),
                defaultBindingMode: BindingMode.OneWay);

        #endregion
    }
}
