/*
 * A content view exposing one bindable Command that callers can bind; the class itself only
 * declares the property and loads its XAML layout.
 */
using System.Runtime.CompilerServices;
using System.Windows.Input;
using Norrotec.Native.Elements;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrotec.Native.Controls.Fabs
{
    public partial class BackDarkView : ContentView
    {
        /// <summary>
        /// Defaults to null and binds one way, so the value flows from the source to this view
        /// only.
        /// </summary>
        public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(BackDarkView), null, BindingMode.OneWay);

        public BackDarkView()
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
