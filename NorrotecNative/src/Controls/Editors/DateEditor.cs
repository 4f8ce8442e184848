/*
 * Declares the bindable properties of a date entry control, a partial class compiled with the XAML
 * compiler that derives from Elements.BaseContentView and implements Effects.IComposeEntries. Date
 * is the one value that moves both ways between control and binding source, IsValid only travels
 * out to the source, and every other property only travels in from the source. None of the
 * registrations supplies a property-changed callback, a coercion delegate or a validation
 * delegate, so each value is stored exactly as it is set, with no checks at registration time. Any
 * reaction to a change has to come from code that reads these properties later.
 */
using System;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrotec.Native.Controls.Editors
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DateEditor : Elements.BaseContentView, Effects.IComposeEntries
    {
        /// <summary>
        /// Nullable and TwoWay by default: edits in the boxes can be written back to the source,
        /// and a bound value can be null.
        /// </summary>
        public static readonly BindableProperty DateProperty = BindableProperty.Create(propertyName: nameof(Date),
                                                                                       returnType: typeof(DateTime?),
                                                                                       declaringType: typeof(DateEditor),
                                                                                       defaultBindingMode: BindingMode.TwoWay);

        /// <summary>
        /// OneWayToSource means the control reports validity to the binding source; a value set on
        /// the source never flows back in. It starts as false.
        /// </summary>
        public static readonly BindableProperty IsValidProperty = BindableProperty.Create(propertyName: nameof(IsValid),
                                                                               returnType: typeof(bool),
                                                                               declaringType: typeof(DateEditor),
                                                                               defaultBindingMode: BindingMode.OneWayToSource,
                                                                               defaultValue: false);

        /// <summary>
        /// The value flows from the source into the control only, and the editor starts unlocked
        /// because the default is false. Unlike IsValid, the control never writes this flag back to
        /// the source, so the binding source stays in charge of the lock.
        /// </summary>
        public static readonly BindableProperty IsDateLockedProperty = BindableProperty.Create(propertyName: nameof(IsDateLocked),
                                                                                       returnType: typeof(bool),
                                                                                       declaringType: typeof(DateEditor),
                                                                                       defaultBindingMode: BindingMode.OneWay,
                                                                                       defaultValue: false);

        /// <summary>
        /// Nullable and defaulting to null, like MaxDateAllowed below.
        /// </summary>
        public static readonly BindableProperty MinDateAllowedProperty = BindableProperty.Create(propertyName: nameof(MinDateAllowed),
                                                                                       returnType: typeof(DateTime?),
                                                                                       declaringType: typeof(DateEditor),
                                                                                       defaultBindingMode: BindingMode.OneWay);

        /// <summary>
        /// Null means no upper bound has been supplied. No validateValue delegate is given for
        /// either limit, so a MaxDateAllowed earlier than MinDateAllowed is stored without any
        /// error. It is also not compared with the current Date when it is set.
        /// </summary>
        public static readonly BindableProperty MaxDateAllowedProperty = BindableProperty.Create(propertyName: nameof(MaxDateAllowed),
                                                                               returnType: typeof(DateTime?),
                                                                               declaringType: typeof(DateEditor),
                                                                               defaultBindingMode: BindingMode.OneWay);
        /// <summary>
        /// No defaultValue is passed, so the label starts as null for this string type. This
        /// differs from HintText and CustomErrorMessage, which start as an empty string, so code
        /// reading LabelText has to allow for null.
        /// </summary>
        public static readonly BindableProperty LabelTextProperty = BindableProperty.Create(propertyName: nameof(LabelText),
                                                                       returnType: typeof(string),
                                                                       declaringType: typeof(DateEditor),
                                                                       defaultBindingMode: BindingMode.OneWay);

        /// <summary>
        /// Defaults to Done unless a binding or setter supplies another ReturnType.
        /// </summary>
        public static readonly BindableProperty ReturnTypeProperty = BindableProperty.Create(propertyName: nameof(ReturnType),
                                                                       returnType: typeof(ReturnType),
                                                                       declaringType: typeof(DateEditor),
                                                                       defaultValue: ReturnType.Done,
                                                                       defaultBindingMode: BindingMode.OneWay);

        /// <summary>
        /// With no defaultValue, the command is null until one is bound or set. Whatever invokes it
        /// has to allow for no command being present, and for CanExecute returning false.
        /// </summary>
        public static readonly BindableProperty ReturnCommandProperty = BindableProperty.Create(propertyName: nameof(ReturnCommand),
                                                                                              returnType: typeof(ICommand),
                                                                                              declaringType: typeof(DateEditor),
                                                                                              defaultBindingMode: BindingMode.OneWay);

        /// <summary>
        /// Defaults to an empty string rather than null, as CustomErrorMessage does.
        /// </summary>
        public static readonly BindableProperty HintTextProperty = BindableProperty.Create(propertyName: nameof(HintText),
                                                                    returnType: typeof(string),
                                                                    defaultValue: "",
                                                                    declaringType: typeof(DateEditor),
                                                                    defaultBindingMode: BindingMode.OneWay);

        /// <summary>
        /// As a bool registered without a defaultValue, this starts as false. It is a separate
        /// stored value from IsValid, so nothing in these registrations ties the display of a
        /// custom error to the control's own validity result.
        /// </summary>
        public static readonly BindableProperty IsCustomErrorVisibleProperty = BindableProperty.Create(propertyName: nameof(IsCustomErrorVisible),
                                                                                                       returnType: typeof(bool),
                                                                                                       declaringType: typeof(DateEditor),
                                                                                                       defaultBindingMode: BindingMode.OneWay);

        /// <summary>
        /// This is stored independently of IsCustomErrorVisible and has no change callback.
        /// Assigning a message therefore does not make it visible, and hiding it does not clear the
        /// text, so both properties have to be set for an error to appear.
        /// </summary>
        public static readonly BindableProperty CustomErrorMessageProperty = BindableProperty.Create(propertyName: nameof(CustomErrorMessage),
                                                                    returnType: typeof(string),
                                                                    defaultValue: "",
                                                                    declaringType: typeof(DateEditor),
                                                                    defaultBindingMode: BindingMode.OneWay);
    }
}
