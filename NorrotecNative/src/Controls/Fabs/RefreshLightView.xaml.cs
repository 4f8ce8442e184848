/*
 * Code-behind for a XAML-compiled view with a bindable ICommand property; both getter and setter
 * go through CommandProperty rather than a field.
 */
using System.Windows.Input;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrotec.Native.Controls.Fabs
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RefreshLightView : ContentView
    {
        public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(RefreshDarkView), default(ICommand));
        public ICommand Command
        {
            get => (ICommand)GetValue(CommandProperty);
            // Writing through SetValue, not a backing field, lets bindings and property-change
            // notifications see the new command.
            set => SetValue(CommandProperty, value);
        }

        public RefreshLightView()
        {
            InitializeComponent();
        }
    }
}
