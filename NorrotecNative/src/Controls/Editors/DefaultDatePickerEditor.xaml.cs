/*
 * A date-entry control that swaps a large placeholder label for a small label plus a date picker
 * when it gains focus, then restyles the labels, underline and chevron through visual states.
 * Focus arrives through OnFocusCommand or the picker's focus event; both run OnFocus, which
 * reveals the picker and then calls ApplyVisualState. Losing focus marks the date as touched and
 * restyles again. Changes to LabelText or IsErrorVisible also trigger a restyle, so an error state
 * appears as soon as it is bound.
 */
using System;
using Xamarin.Forms;
using Norrotec.Native.Elements;
using Norrotec.Native.Models.UI;
using System.Runtime.CompilerServices;

namespace Norrotec.Native.Controls.Editors
{
    public partial class DefaultDatePickerEditor : BaseContentView
    {
        public DefaultDatePickerEditor() : base("DefaultDatePickerEditor")
        {
            InitializeComponent();
            // Must follow InitializeComponent, because InitializeUI configures datePicker, which
            // the XAML creates.
            InitializeUI();
        }

        public static readonly BindableProperty LabelTextProperty =
            BindableProperty.Create("LabelText", typeof(string), typeof(DefaultDatePickerEditor), null, BindingMode.OneWay);

        public bool HasTapped { get; set; }

        /// <summary>
        /// Backing field for OnFocusCommand, filled on first access.
        /// </summary>
        private Command _onFocusCommand;
        public string LabelText
        {
            get { return (string)GetValue(LabelTextProperty); }
            set { SetValue(LabelTextProperty, value); }
        }

        public static readonly BindableProperty IsErrorVisibleProperty =
            BindableProperty.Create("IsErrorVisible", typeof(bool), typeof(DefaultDatePickerEditor), false, BindingMode.OneWay);

        public bool IsErrorVisible
        {
            get { return (bool)GetValue(IsErrorVisibleProperty); }
            set { SetValue(IsErrorVisibleProperty, value); }
        }

        public static readonly BindableProperty ErrorMessageProperty =
            BindableProperty.Create("ErrorMessage", typeof(string), typeof(DefaultDatePickerEditor), null, BindingMode.OneWay);

        public string ErrorMessage
        {
            get { return (string)GetValue(ErrorMessageProperty); }
            set { SetValue(ErrorMessageProperty, value); }
        }

        /// <summary>
        /// Set to true by OnDateUnfocused; the shown code never resets it.
        /// </summary>
        public static readonly BindableProperty HasDateBeenTouchedProperty =
            BindableProperty.Create("HasDateBeenTouched", typeof(bool), typeof(DefaultDatePickerEditor), false, BindingMode.OneWay);

        public bool HasDateBeenTouched
        {
            get { return (bool)GetValue(HasDateBeenTouchedProperty); }
            set { SetValue(HasDateBeenTouchedProperty, value); }
        }

        /// <summary>
        /// The DateTime.Now default is read once, when the static field initializes, so every
        /// instance shares that moment. TwoWay mode pushes changes back to the bound source.
        /// </summary>
        public static readonly BindableProperty DateSelectedProperty =
            BindableProperty.Create("DateSelected", typeof(DateTime), typeof(DefaultDatePickerEditor), DateTime.Now, BindingMode.TwoWay);

        public DateTime DateSelected
        {
            get { return (DateTime)GetValue(DateSelectedProperty); }
            set { SetValue(DateSelectedProperty, value); }
        }

        public Command OnFocusCommand
        {
            // The command is created on first access and then reused, so bindings always see the
            // same instance.
            get { return _onFocusCommand ?? (_onFocusCommand = new Command(OnFocus)); }
        }

        /// <summary>
        /// Visibility changes come before Focus and ApplyVisualState, because ApplyVisualState
        /// chooses Focused or NotFocused from datePicker.IsFocused.
        /// </summary>
        public void OnFocus()
        {
            ExecuteMethod("OnFocus", () =>
            {
                lgPlLabel.IsVisible = false;
                smPlLabel.IsVisible = true;
                datePicker.IsVisible = true;
                datePicker.Focus();
                ApplyVisualState();
            });
        }

        protected void InitializeUI()
        {
            ExecuteMethod("InitializeUI", () =>
            {
                // Full month name, two-digit day, then four-digit year.
                datePicker.Format = "MMMM dd yyyy";
                // Set once at construction, so later dates cannot be chosen; the cap stays fixed
                // while this instance lives.
                datePicker.MaximumDate = DateTime.Now;
            });      
        }

        protected void OnDateUnfocused(object sender, FocusEventArgs eventArgs)
        {
            ExecuteMethod("OnDateUnfocused", () =>
            {             
                datePicker.Unfocus();
                // Marks the date as visited the first time focus leaves the picker.
                HasDateBeenTouched = true;
                ApplyVisualState();
            });
        }

        protected void OnDateFocused(object sender, FocusEventArgs eventArgs)
        {
            ExecuteMethod("OnDateFocused", () =>
            {
                OnFocus();
            });
        }

        /// <summary>
        /// Focus decides the label, underline and chevron states first. The error check comes last,
        /// so Error overrides Focused or NotFocused on the same views. When IsErrorVisible is
        /// false, lgPlLabel is not changed here.
        /// </summary>
        public void ApplyVisualState()
        {
            ExecuteMethod("ApplyVisualState", () =>
            {
                if (datePicker.IsFocused)
                {
                    VisualStateManager.GoToState(smPlLabel, "Focused");
                    VisualStateManager.GoToState(underBar, "Focused");
                    chevron.ChevronKind = ChevronKind.down_purple_blue;
                }
                else
                {
                    VisualStateManager.GoToState(smPlLabel, "NotFocused");
                    VisualStateManager.GoToState(underBar, "NotFocused");
                    chevron.ChevronKind = ChevronKind.down_grey;
                }

                if (IsErrorVisible)
                {
                    VisualStateManager.GoToState(underBar, "Error");
                    VisualStateManager.GoToState(smPlLabel, "Error");
                    VisualStateManager.GoToState(lgPlLabel, "Error");
                }
            });
        }

        protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            ExecuteMethod("OnPropertyChanged", () =>
            {
                // The base call runs first, so the normal bindable-property notification still
                // happens. After that, only the two property names below trigger a restyle.
                base.OnPropertyChanged(propertyName);
                if(propertyName == "LabelText")
                {
                    ApplyVisualState();
                }

                if (propertyName == "IsErrorVisible")
                {
                    ApplyVisualState();
                }
            });          
        }
    }
}
