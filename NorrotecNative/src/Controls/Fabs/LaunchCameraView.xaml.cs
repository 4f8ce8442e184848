/*
 * Gives the camera button two one-way bindable values, a caption and the command to run, for the
 * XAML that InitializeComponent builds. The class adds no logic of its own.
 */
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrotec.Native.Controls.Fabs
{
    /// <summary>
    /// Camera button with a caption; a tap anywhere on it runs Command.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LaunchCameraView : ContentView
    {
        /// <summary>
        /// Defaults to null, unlike FormButton's empty-string caption, so code that reads LabelText
        /// on an unbound view must allow for null.
        /// </summary>
        public static readonly BindableProperty LabelTextProperty = BindableProperty.Create(nameof(LabelText), typeof(string), typeof(LaunchCameraView), null, BindingMode.OneWay);
        public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(LaunchCameraView), null, BindingMode.OneWay);

        public LaunchCameraView()
        {
            InitializeComponent();
        }

        public string LabelText
        {
            get => (string)GetValue(LabelTextProperty);
            set => SetValue(LabelTextProperty, value);
        }

        public ICommand Command
        {
            get => (ICommand)GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }
    }
}
