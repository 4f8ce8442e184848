/*
 * A XAML-compiled content view that exposes IsActive, Text and Command as bindable properties, so
 * a page can set or bind them; each wrapper property reads and writes its value through GetValue
 * and SetValue on the matching static BindableProperty.
 */
using FFImageLoading.Svg.Forms;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrotec.Native.Controls.Fabs
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SubmitView : Elements.BaseContentView
    {
        /// <summary>
        /// Defaults to false and binds one way, so the view takes values from its source but never
        /// writes changes back.
        /// </summary>
        public static readonly BindableProperty IsActiveProperty = BindableProperty.Create(
            propertyName: "IsActive",
            returnType: typeof(bool),
            declaringType: typeof(SubmitView),
            defaultValue: false,
            defaultBindingMode: BindingMode.OneWay
        );

        public static readonly BindableProperty TextProperty = BindableProperty.Create(
           propertyName: "Text",
           returnType: typeof(bool),
           declaringType: typeof(SubmitView),
           defaultValue: false,
           defaultBindingMode: BindingMode.OneWay
       );

        public static readonly BindableProperty CommandProperty = BindableProperty.Create(
            propertyName: "Command",
            returnType: typeof(ICommand),
            declaringType: typeof(CheckView),
            defaultValue: null,
            defaultBindingMode: BindingMode.OneWay
        );

        /// <summary>
        /// Hands the name "SubmitView" to the base constructor, then InitializeComponent builds the
        /// controls declared in the paired XAML.
        /// </summary>
        public SubmitView() : base("SubmitView")
        {
            InitializeComponent();
        }

        public bool IsActive
        {
            get { return (bool)GetValue(IsActiveProperty); }
            set { SetValue(IsActiveProperty, value); }
        }


        public bool Text
        {
            get { return (bool)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        /// <summary>
        /// Null until a binding or caller sets it, because the registered default is null.
        /// </summary>
        public ICommand Command
        {
            get { return (ICommand)GetValue(CommandProperty); }
            set { SetValue(CommandProperty, value); }
        }
    }
}
