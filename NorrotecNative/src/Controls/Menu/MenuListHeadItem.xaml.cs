/*
 * Implements a menu header view whose label text, info text, caret flag and tap command are
 * exposed as bindable properties, so XAML or a view model can set them through data binding. Each
 * CLR property below only forwards to SetValue or GetValue on its static BindableProperty, which
 * holds the actual value.
 */
using Norrotec.Native.Elements;
using Xamarin.Forms;
using FFImageLoading.Svg.Forms;
using FFImageLoading.Forms;

namespace Norrotec.Native.Controls.Menu
{
    public partial class MenuListHeadItem : BaseContentView
    {
        /// <summary>
        /// Default binding mode is TwoWay, so a binding that gives no Mode of its own also writes
        /// changes on this view back to its source.
        /// </summary>
        public static readonly BindableProperty LabelTextProperty =
        BindableProperty.Create("LabelText", typeof(string), typeof(MenuListEntryItem),
                                null, BindingMode.TwoWay);

        public static readonly BindableProperty InfoTextProperty =
        BindableProperty.Create("InfoText", typeof(string), typeof(MenuDisplayItem),
                                null, BindingMode.TwoWay);

        public static readonly BindableProperty HasCaretProperty =
        BindableProperty.Create("HasCaret", typeof(bool), typeof(MenuDisplayItem),
                                null, BindingMode.TwoWay);

        public static readonly BindableProperty OnTappedCommandProperty =
        BindableProperty.Create("OnTappedCommand", typeof(Command), typeof(MenuDisplayItem),
                                null, BindingMode.TwoWay);

        public MenuListHeadItem() : base("MenuListHeadItem")
        {
            // InitializeComponent builds the children declared in the XAML, so it must run before
            // any of them are used.
            InitializeComponent();
        }

        public string LabelText
        {
            set { SetValue(LabelTextProperty, value); }
            get { return (string)GetValue(LabelTextProperty); }
        }

        public string InfoText
        {
            set { SetValue(InfoTextProperty, value); }
            get { return (string)GetValue(InfoTextProperty); }
        }

        public bool HasCaret
        {
            set { SetValue(HasCaretProperty, value); }
            get { return (bool)GetValue(HasCaretProperty); }
        }

        /// <summary>
        /// Typed as the concrete Command, so a bound value must be a Command rather than any other
        /// ICommand.
        /// </summary>
        public Command OnTappedCommand
        {
            set { SetValue(OnTappedCommandProperty, value); }
            get { return (Command)GetValue(OnTappedCommandProperty); }
        }
    }
}
