/*
 * Shows a tappable date field that toggles between a placeholder and a chosen date. The XAML date
 * picker reports a pick to OnDateSelected, which writes the short date string into LabelText and
 * sets IsDateSelected. A change to IsDateSelected reaches OnPropertyChanged, which calls
 * ApplyVisualState. ApplyVisualState then moves the placeholder label, date label and caret into
 * the matching visual state. OnFocusCommand lets bound XAML open the picker.
 */
using Norrotec.Native.Core;
using Norrotec.Native.Elements;
using System;
using System.Runtime.CompilerServices;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrotec.Native.Controls.Editors {

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DateInlineEditor : BaseContentView {

        //Creating BindablePropery for Date
        public static readonly BindableProperty LabelTextProperty = BindableProperty.Create(nameof(LabelText),
            typeof(string), typeof(DateInlineEditor), null,
            defaultBindingMode: BindingMode.TwoWay);

        //Creating BindablePropery for PlaceHolder
        public static readonly BindableProperty PlaceholderTextProperty = BindableProperty.Create(nameof(PlaceholderText),
            typeof(string), typeof(DateInlineEditor), null, defaultBindingMode: BindingMode.TwoWay,
            defaultValueCreator:PlaceholderDefaultValueCreator);

        //Creating BindablePropery for Date Selected
        public static readonly BindableProperty IsDateSelectedProperty = BindableProperty.Create(nameof(IsDateSelected),
            typeof(bool), typeof(DateInlineEditor), null,
            defaultBindingMode: BindingMode.TwoWay);

        //Creating BindablePropery for MinValueDate
        public static readonly BindableProperty MinValueDateProperty = BindableProperty.Create(nameof(MinValueDate),
            typeof(DateTime), typeof(DateInlineEditor), null, defaultBindingMode: BindingMode.TwoWay);

        //Creating BindablePropery for MaxValueDate
        public static readonly BindableProperty MaxValueDateProperty = BindableProperty.Create(nameof(MaxValueDate),
            typeof(DateTime), typeof(DateInlineEditor), null, defaultBindingMode: BindingMode.TwoWay);

        /// <summary>
        /// The base class receives the control's own name as its identifier.
        /// </summary>
        public DateInlineEditor() : base("DateInlineEditor") {
            // InitializeComponent must run first, because SetVisualState reaches the named XAML
            // elements PlaceholderLabel, DateLabel and SelectCaret.
            InitializeComponent();
            // Sets the starting visual state from whatever property values exist at construction.
            ApplyVisualState();
        }

        #region Events

        //Handling the event when date is selected
        private void OnDateSelected(object sender, DateChangedEventArgs e) {
            // The selected date is read from datePicker.Date, not from the event arguments.
            ExecuteMethod(nameof(OnDateSelected), () => {
                //Changing the Text property to show next to Date Label
                LabelText = datePicker.Date.ToShortDateString();
                // If IsDateSelected is already true, SetValue sees no change and raises no
                // property change. A later pick therefore only updates LabelText, and the state
                // stays DateSelected.
                IsDateSelected = true;
            });
        }

        #endregion

        #region Properties

        public string LabelText {
            get { return (string)GetValue(LabelTextProperty); }
            set { SetValue(LabelTextProperty, value); }
        }

        public string PlaceholderText {
            get { return (string)GetValue(PlaceholderTextProperty); }
            set { SetValue(PlaceholderTextProperty, value); }
        }

        /// <summary>
        /// Runs once per instance when PlaceholderText is first read without a value. It returns
        /// the localized placeholder, with "Select a date" passed as the fallback text. If the
        /// running application is not a MainApp, the null result becomes an empty string.
        /// </summary>
        private static object PlaceholderDefaultValueCreator( BindableObject bindable ) {
            return CoreUtility.ExecuteFunction( "DateInlineEditor.PlaceholderDefaultValueCreator", () => ( Application.Current as MainApp )?.API.Localize( I18NToken.DateEditor_Placeholder,
                "Select a date" ) ?? "" );
        }

        public bool IsDateSelected {
            get { return (bool)GetValue(IsDateSelectedProperty); }
            set { SetValue(IsDateSelectedProperty, value); }
        }

        public DateTime MinValueDate {
            get { return (DateTime)GetValue(MinValueDateProperty); }
            set { SetValue(MinValueDateProperty, value); }
        }

        public DateTime MaxValueDate {
            get { return (DateTime)GetValue(MaxValueDateProperty); }
            set { SetValue(MaxValueDateProperty, value); }
        }

        private Command _onFocusCommand;

        public Command OnFocusCommand
        {
            get
            {
                // Creates the command on first access and returns that same instance on every
                // later read.
                return _onFocusCommand ?? (_onFocusCommand = new Command(OnFocus));
            }
        }

        private void OnFocus()
        {
            ExecuteMethod(nameof(OnFocus), () =>
            {
                datePicker.Focus();
            });
        }

        #endregion

        #region Visual State

        public void ApplyVisualState() {
            ExecuteMethod(nameof(ApplyVisualState), () => {
                // IsDateSelected alone is not enough; LabelText must also hold a parseable date.
                if (IsDateSelected) {
                    DateTime parsedResult;
                    // TryParse and ToShortDateString both use the current culture, so text written
                    // by OnDateSelected parses back. Null or non-date text, such as "abc", falls
                    // to NoDateSelected.
                    if (LabelText != null && DateTime.TryParse(LabelText, out parsedResult)) {
                        // Rewrites LabelText in short date form, so any parseable date text is
                        // shown the same way. This raises a LabelText change, which does not call
                        // ApplyVisualState again.
                        LabelText = parsedResult.ToShortDateString();
                        SetVisualState("DateSelected");
                    } else {
                        SetVisualState("NoDateSelected");
                    }
                } else {
                    SetVisualState("NoDateSelected");
                }
            });
        }

        //Handling the visual state when no date is selected
        protected void SetVisualState(string visualState) {
            // All three elements get the same state name, so each element's XAML must define both
            // DateSelected and NoDateSelected.
            ExecuteMethod(nameof(SetVisualState), () => {
                //Settng PlaceHolder Visual State
                VisualStateManager.GoToState(PlaceholderLabel, visualState);
                //Setting Date Label Visual State
                VisualStateManager.GoToState(DateLabel, visualState);
                //Setting Select Caret Visual State
                VisualStateManager.GoToState(SelectCaret, visualState);
            });
        }

        protected override void OnPropertyChanged([CallerMemberName] String propertyName = null) {
            ExecuteMethod(nameof(OnPropertyChanged), () => {
                // The base call runs first so normal change notification happens before the visual
                // state is updated.
                base.OnPropertyChanged(propertyName);

                // Only IsDateSelected triggers a refresh; a LabelText change alone leaves the
                // visual state as it was.
                if (propertyName == nameof(IsDateSelected)) {
                    ApplyVisualState();
                }
            });
        }
        #endregion
    }
}
