/*
 * Exposes a single one-way bindable Command for the compiled XAML that InitializeComponent builds.
 * Left unbound, it stays null, and the class adds no other logic.
 */
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrotec.Native.Controls.Fabs
{
    /// <summary>
    /// Grey close cross; a tap runs Command.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class XGreyFatFab : ContentView
    {
        public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(XGreyFatFab), null, BindingMode.OneWay);

        public XGreyFatFab()
        {
            InitializeComponent();
        }

        public ICommand Command
        {
            get => (ICommand)GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }
    }
}
