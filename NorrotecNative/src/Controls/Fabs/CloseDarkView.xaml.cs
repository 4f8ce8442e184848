/*
 * Code-behind for a compiled XAML content view that builds its layout and exposes one bindable
 * command property.
 */
using System.Windows.Input;
using Norrotec.Native.Elements;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrotec.Native.Controls.Fabs
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CloseDarkView : ContentView
    {
        /// <summary>
        /// Defaults to null and binds one way, so values flow from the binding source into this
        /// view only.
        /// </summary>
        public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(CloseDarkView), null, BindingMode.OneWay);

        public ICommand Command
        {
            get => (ICommand)GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }

        public CloseDarkView()
        {
            InitializeComponent();
        }
    }
}
