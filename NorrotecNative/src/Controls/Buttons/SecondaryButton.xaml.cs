/*
 * Defines a reusable Xamarin.Forms button view whose text, colour, size, font family, weight and
 * tap command are bindable properties, so XAML can set or bind them. Font family and boldness are
 * not applied directly. A change to either one is caught in OnPropertyChanged, which calls
 * ApplyFontStyle to move the label into one of four named visual states. Both methods run their
 * work through the inherited ExecuteMethod and pass their own name.
 */
using System.Runtime.CompilerServices;
using System.Windows.Input;
using Norrotec.Native.Elements;
using Norrotec.Native.Models.UI;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrotec.Native.Controls.Buttons
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SecondaryButton : BaseContentView
    {
        #region bindable properties

        /// <summary>
        /// The default is an empty string rather than null, so a button with no text set reads back
        /// "" from ButtonText.
        /// </summary>
        public static readonly BindableProperty ButtonTextProperty =
            BindableProperty.Create(nameof(ButtonText), typeof(string), typeof(SecondaryButton), "");

        public static readonly BindableProperty ButtonTextColorProperty =
            BindableProperty.Create(nameof(ButtonTextColor), typeof(Color), typeof(SecondaryButton), Color.White);

        /// <summary>
        /// Stored as an int with a default of 16, so fractional font sizes cannot be held here.
        /// </summary>
        public static readonly BindableProperty ButtonFontSizeProperty =
            BindableProperty.Create(nameof(ButtonFontSize), typeof(int), typeof(SecondaryButton), 16);

        public static readonly BindableProperty ButtonFontProperty =
            BindableProperty.Create(nameof(ButtonFont), typeof(ButtonFontKind), typeof(SecondaryButton));

        /// <summary>
        /// With no default given, this starts as false, so the regular weight is chosen unless bold
        /// is set.
        /// </summary>
        public static readonly BindableProperty IsFontBoldProperty =
            BindableProperty.Create(nameof(IsFontBold), typeof(bool), typeof(SecondaryButton));

        /// <summary>
        /// No code in this class runs the command; it is only stored and read back.
        /// </summary>
        public static readonly BindableProperty OnTappedCommandProperty =
            BindableProperty.Create(nameof(OnTappedCommand), typeof(ICommand), typeof(SecondaryButton));

        #endregion

        /// <summary>
        /// The name string goes to the BaseContentView constructor before InitializeComponent
        /// builds the markup, including buttonLabel.
        /// </summary>
        public SecondaryButton() : base("SecondaryButton")
        {
            InitializeComponent();
        }

        #region bindable property definitions

        public string ButtonText
        {
            get => (string) GetValue(ButtonTextProperty);
            set => SetValue(ButtonTextProperty, value);
        }

        public Color ButtonTextColor
        {
            get => (Color) GetValue(ButtonTextColorProperty);
            set => SetValue(ButtonTextColorProperty, value);
        }

        public int ButtonFontSize
        {
            get => (int) GetValue(ButtonFontSizeProperty);
            set => SetValue(ButtonFontSizeProperty, value);
        }

        public ButtonFontKind ButtonFont
        {
            get => (ButtonFontKind) GetValue(ButtonFontProperty);
            set => SetValue(ButtonFontProperty, value);
        }

        public bool IsFontBold
        {
            get => (bool) GetValue(IsFontBoldProperty);
            set => SetValue(IsFontBoldProperty, value);
        }

        public ICommand OnTappedCommand
        {
            get => (ICommand) GetValue(OnTappedCommandProperty);
            set => SetValue(OnTappedCommandProperty, value);
        }

        #endregion

        #region property changed

        protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            ExecuteMethod(nameof(OnPropertyChanged), () =>
            {
                // The base call comes first so normal change notification still runs before any
                // restyling.
                base.OnPropertyChanged(propertyName);

                // Only these two properties trigger a restyle. A default value raises no change,
                // so the label keeps its markup state until one of them is set.
                switch (propertyName)
                {
                    case nameof(IsFontBold):
                    case nameof(ButtonFont):
                        ApplyFontStyle();
                        break;
                }
            });
        }
        #endregion

        protected void ApplyFontStyle()
        {
            ExecuteMethod(nameof(ApplyFontStyle), () =>
            {

                // Each bold-guarded case comes before its plain case. For example, Quicksand with
                // IsFontBold true selects "QuicksandBold". A ButtonFont value outside Barlow and
                // Quicksand matches no case and leaves the current state unchanged.
                switch (ButtonFont)
                {
                    case ButtonFontKind.Barlow when IsFontBold:
                        VisualStateManager.GoToState(buttonLabel, "BarlowBold");
                        break;
                    case ButtonFontKind.Barlow:
                        VisualStateManager.GoToState(buttonLabel, "BarlowRegular");
                        break;
                    case ButtonFontKind.Quicksand when IsFontBold:
                        VisualStateManager.GoToState(buttonLabel, "QuicksandBold");
                        break;
                    case ButtonFontKind.Quicksand:
                        VisualStateManager.GoToState(buttonLabel, "QuicksandRegular");
                        break;
                }
            });
        }
    }
}
