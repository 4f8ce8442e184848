/*
 * Code-behind for a XAML-compiled view that exposes an ICommand as a bindable property, so markup
 * or a view model can supply the command.
 */
using System.Windows.Input;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrotec.Native.Controls.Fabs
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RefreshDarkView : ContentView
    {
        /// <summary>
        /// The registered default is null, so Command stays null until a value is set or bound.
        /// </summary>
        public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(RefreshDarkView), default(ICommand));
        public ICommand Command
        {
            get => (ICommand)GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }

        public RefreshDarkView()
        {
            InitializeComponent();
        }
    }
}
