/*
 * Gives a form button two bindable values, ButtonText and Command, for the XAML that
 * InitializeComponent builds to use. Both bind one-way, from the source into the control.
 */
using System.Windows.Input;
using Norrotec.Native.Elements;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrotec.Native.Controls.Editors
{
    /// <summary>
    /// Button row of a dynamic form: a primary button showing ButtonText that runs Command.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FormButton : BaseContentView
    {
        /// <summary>
        /// Defaults to an empty string, so an unbound button holds "" rather than null.
        /// </summary>
        public static readonly BindableProperty ButtonTextProperty = BindableProperty.Create(nameof(ButtonText), typeof(string), typeof(FormButton), "", BindingMode.OneWay);
        public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(FormButton), null, BindingMode.OneWay);

        /// <summary>
        /// Passes the literal "FormButton" to BaseContentView before the XAML is built.
        /// </summary>
        public FormButton() : base(nameof(FormButton))
        {
            InitializeComponent();
        }

        public string ButtonText
        {
            get => (string)GetValue(ButtonTextProperty);
            set => SetValue(ButtonTextProperty, value);
        }

        public ICommand Command
        {
            get => (ICommand)GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }
    }
}
