/*
 * Declares a menu header row view with four bindable values: label text, info text, a caret flag
 * and a tap command. Each CLR property only reads or writes its value through GetValue and
 * SetValue.
 */
using FFImageLoading.Forms;
using FFImageLoading.Svg.Forms;
using Norrotec.Native.Elements;
using System.Runtime.CompilerServices;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrotec.Native.Controls.Menu
{
    public partial class MenuHeadDisplayItem : BaseContentView
    {
        /// <summary>
        /// All four properties take their values from the hosting page's bindings (the menu row's
        /// title, subtext, caret and command).
        /// </summary>
        public static readonly BindableProperty LabelTextProperty = BindableProperty.Create(nameof(LabelText), typeof(string), typeof(MenuDisplayItem), default(string), BindingMode.OneWay);

        /// <summary>
        /// Defaults to null, so the getter returns null until a binding or caller sets it.
        /// </summary>
        public static readonly BindableProperty InfoTextProperty = BindableProperty.Create(nameof(InfoText), typeof(string), typeof(MenuDisplayItem), default(string), BindingMode.OneWay);

        /// <summary>
        /// Declared with a false default, which is what the HasCaret getter's unboxing cast yields
        /// when nothing has been set.
        /// </summary>
        public static readonly BindableProperty HasCaretProperty = BindableProperty.Create(nameof(HasCaret), typeof(bool), typeof(MenuDisplayItem), default(bool), BindingMode.OneWay);

        /// <summary>
        /// Null until assigned, so anything invoking this command has to handle it being absent.
        /// </summary>
        public static readonly BindableProperty OnTappedCommandProperty = BindableProperty.Create(nameof(OnTappedCommand), typeof(Command), typeof(MenuDisplayItem), default(Command), BindingMode.OneWay);

        public MenuHeadDisplayItem() : base(nameof(MenuHeadDisplayItem))
        {
            // Builds the children declared in the XAML half of this partial class, after the base
            // constructor has run.
            InitializeComponent();
        }

        public string LabelText
        {
            get => (string)GetValue(LabelTextProperty);
            set => SetValue(LabelTextProperty, value);
        }

        public string InfoText
        {
            get => (string)GetValue(InfoTextProperty);
            set => SetValue(InfoTextProperty, value);
        }

        public bool HasCaret
        {
            get => (bool)GetValue(HasCaretProperty);
            set => SetValue(HasCaretProperty, value);
        }

        public Command OnTappedCommand
        {
            get => (Command)GetValue(OnTappedCommandProperty);
            set => SetValue(OnTappedCommandProperty, value);
        }
    }
}
