/*
 * A XAML content view whose code-behind only adds a bindable Command property, one-way and null by
 * default. The assembly attribute above the namespace turns on compiled XAML for the whole
 * assembly.
 */
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Norrotec.Native.Elements;


[assembly: XamlCompilation(XamlCompilationOptions.Compile)]
namespace Norrotec.Native.Controls
{
	public partial class SkipControl : BaseContentView
	{
		public static readonly BindableProperty CommandProperty = BindableProperty.Create("Command", typeof(Command), typeof(SkipControl), null, BindingMode.OneWay);
		public Command Command
        {
            get { return (Command)GetValue(CommandProperty); }
			set { SetValue(CommandProperty, value); }
        }

		public SkipControl() : base(nameof(SkipControl))
		{
			InitializeComponent();
		}
	}
}
