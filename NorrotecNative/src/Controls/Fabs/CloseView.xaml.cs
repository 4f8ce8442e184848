/*
 * Wraps a XAML-defined view and exposes a bindable Command property, so a hosting page can bind an
 * ICommand to it.
 */
using System.Windows.Input;
using FFImageLoading.Forms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrotec.Native.Controls.Fabs
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CloseView : ContentView
    {
        /// <summary>
        /// Defaults to null and binds two-way by default, so a value set on the view can flow back
        /// to its source.
        /// </summary>
        public static readonly BindableProperty CommandProperty =
            BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(CloseView), null, BindingMode.TwoWay);

        public CloseView()
        {
            InitializeComponent();
        }

        public ICommand Command
        {
            get => (ICommand) GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }
    }
}
