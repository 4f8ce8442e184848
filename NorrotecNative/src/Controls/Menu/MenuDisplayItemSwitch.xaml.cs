/*
 * Carries the data for a menu row with a switch: a label, an info text, a toggle state and a tap
 * command, exposed as bindable properties for the compiled XAML layout that InitializeComponent
 * loads. The label, info text and command flow one way from the bound source, while the toggle
 * state binds both ways.
 */
using Norrotec.Native.Elements;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrotec.Native.Controls.Menu
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MenuDisplayItemSwitch : BaseContentView
    {

        /// <summary>
        /// The registered name "LabelText" matches the CLR property below, which XAML bindings rely
        /// on to resolve; the default is null.
        /// </summary>
        public static readonly BindableProperty LabelTextProperty =
       BindableProperty.Create("LabelText", typeof(string), typeof(MenuDisplayItemSwitch), default(string), BindingMode.OneWay);

        public string LabelText
        {
            get => (string)GetValue(LabelTextProperty);
            set => SetValue(LabelTextProperty, value);
        }

        public static readonly BindableProperty InfoTextProperty =
        BindableProperty.Create("InfoText", typeof(string), typeof(MenuDisplayItemSwitch), default(string), BindingMode.OneWay);

        public string InfoText
        {
            get => (string)GetValue(InfoTextProperty);
            set => SetValue(InfoTextProperty, value);
        }

        /// <summary>
        /// The default mode is TwoWay, so a binding that names no mode still writes switch changes
        /// back to its source.
        /// </summary>
        public static readonly BindableProperty IsToggledProperty =
            BindableProperty.Create("IsToggled", typeof(bool), typeof(MenuDisplayItemSwitch), null, BindingMode.TwoWay);

        public bool IsToggled
        {
            get => (bool)GetValue(IsToggledProperty);
            set => SetValue(IsToggledProperty, value);
        }

        public static readonly BindableProperty OnTappedCommandProperty =
            BindableProperty.Create("OnTappedCommand", typeof(Command), typeof(MenuDisplayItemSwitch), default(Command), BindingMode.OneWay);

        public Command OnTappedCommand
        {
            get => (Command)GetValue(OnTappedCommandProperty);
            set => SetValue(OnTappedCommandProperty, value);
        }

        public MenuDisplayItemSwitch() : base(trackPrefix: nameof(MenuDisplayItemSwitch))
        {
            InitializeComponent();
        }
    }
}
