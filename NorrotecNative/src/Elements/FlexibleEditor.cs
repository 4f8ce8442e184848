/*
 * Extends the Xamarin.Forms Editor with bindable settings for its height limits, for suppressing
 * the iOS input accessory, for dismissing on return, and for a command to run on dismissal. The
 * class only stores these values as bindable properties and adds no behaviour of its own. All of
 * them use one-way binding, so values flow from the binding source into the editor and never back.
 * Each CLR property simply wraps GetValue and SetValue on its BindableProperty, so setting it in
 * code or binding it in XAML has the same effect.
 */
using System.Windows.Input;

using Xamarin.Forms;

namespace Norrotec.Native.Elements
{
    public class FlexibleEditor : Editor
    {
        /// <summary>
        /// Defaults to 300 and is typed int, so a bound value must convert to an integer.
        /// </summary>
        public static readonly BindableProperty MaxHeightProperty = BindableProperty.Create(
            propertyName: "MaxHeight",
            returnType: typeof(int),
            declaringType: typeof(FlexibleEditor),
            defaultValue: 300,
            defaultBindingMode: BindingMode.OneWay
        );

        /// <summary>
        /// Defaults to 30. Nothing here checks that it stays at or below MaxHeight.
        /// </summary>
        public static readonly BindableProperty MinHeightProperty = BindableProperty.Create(
            propertyName: "MinHeight",
            returnType: typeof(int),
            declaringType: typeof(FlexibleEditor),
            defaultValue: 30,
            defaultBindingMode: BindingMode.OneWay
        );

        public int MaxHeight
        {
            set
            {
                SetValue(MaxHeightProperty, value);
            }
            get
            {
                return (int)GetValue(MaxHeightProperty);
            }
        }

        public int MinHeight
        {
            set
            {
                SetValue(MinHeightProperty, value);
            }
            get
            {
                return (int)GetValue(MinHeightProperty);
            }
        }

        /// <summary>
        /// No default is given, so Xamarin.Forms uses default(bool), which is false.
        /// </summary>
        public static readonly BindableProperty PreventIOSAccessoryProperty = BindableProperty.Create(
            propertyName: "PreventIOSAccessory",
            returnType: typeof(bool),
            declaringType: typeof(FlexibleEditor),
            defaultBindingMode: BindingMode.OneWay
        );

        public bool PreventIOSAccessory
        {
            set
            {
                SetValue(PreventIOSAccessoryProperty, value);
            }
            get
            {
                return (bool)GetValue(PreventIOSAccessoryProperty);
            }
        }

        /// <summary>
        /// Like PreventIOSAccessory, this defaults to false when it is not set.
        /// </summary>
        public static readonly BindableProperty DismissOnReturnProperty = BindableProperty.Create(
            propertyName: "DismissOnReturn",
            returnType: typeof(bool),
            declaringType: typeof(FlexibleEditor),
            defaultBindingMode: BindingMode.OneWay
        );

        public bool DismissOnReturn
        {
            set
            {
                SetValue(DismissOnReturnProperty, value);
            }
            get
            {
                return (bool)GetValue(DismissOnReturnProperty);
            }
        }

        /// <summary>
        /// Defaults to null, so callers must allow for there being no command to run.
        /// </summary>
        public static readonly BindableProperty OnDismissedCommandProperty = BindableProperty.Create(
            propertyName: "OnDismissedCommand",
            returnType: typeof(ICommand),
            declaringType: typeof(FlexibleEditor),
            defaultBindingMode: BindingMode.OneWay
        );

        public ICommand OnDismissedCommand
        {
            set
            {
                SetValue(OnDismissedCommandProperty, value);
            }
            get
            {
                return (ICommand)GetValue(OnDismissedCommandProperty);
            }
        }
    }
}
