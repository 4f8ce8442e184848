/*
 * A compiled XAML menu entry view that exposes a label string and a tap command as bindable
 * properties; changing either runs no code here.
 */
using Norrotec.Native.Elements;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using static Xamarin.Essentials.Permissions;

namespace Norrotec.Native.Controls.Menu
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MenuLinkItem : BaseContentView
    {
        /// <summary>
        /// No default is given, so the label is null until a value is set or bound.
        /// </summary>
        public static readonly BindableProperty LabelTextProperty =
            BindableProperty.Create(nameof(LabelText), typeof(string), typeof(MenuLinkItem), propertyChanged: null);

        public string LabelText
        {
            get { return (string)GetValue(LabelTextProperty); }
            set { SetValue(LabelTextProperty, value); }
        }

        /// <summary>
        /// Typed as Command, not ICommand, so the getter's cast only accepts Command instances.
        /// </summary>
        public static readonly BindableProperty OnTappedCommandProperty =
            BindableProperty.Create(nameof(OnTappedCommand), typeof(Command), typeof(MenuLinkItem), propertyChanged: null);

        public Command OnTappedCommand
        {
            get { return (Command)GetValue(OnTappedCommandProperty); }
            set { SetValue(OnTappedCommandProperty, value); }
        }

        /// <summary>
        /// InitializeComponent builds the view from its compiled XAML.
        /// </summary>
        public MenuLinkItem() : base(nameof(MenuLinkItem))
        {
           InitializeComponent();
        }
    }
}
