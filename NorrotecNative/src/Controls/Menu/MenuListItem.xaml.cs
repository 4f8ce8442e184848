/*
 * Defines a tappable menu row view whose label text, subtext, caret flag and tap command are
 * bindable properties. The caret element's visibility follows HasCaret: it is set once in the
 * constructor and again whenever HasCaret changes through OnPropertyChanged. Both updates run
 * through the ExecuteMethod wrapper from the base view, tagged with the method's name.
 */
namespace Norrotec.Native.Controls.Menu
{
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;

    public partial class MenuListItem: Norrotec.Native.Elements.BaseContentView {

       /// <summary>
       /// Two-way by default, so a value the view writes back also updates the bound source.
       /// </summary>
       public static readonly BindableProperty LabelTextProperty = BindableProperty.Create (
            propertyName: "LabelText",
            returnType: typeof(string),
            declaringType: typeof(MenuListItem),
            defaultValue: default(string),
            defaultBindingMode: BindingMode.TwoWay);

        public static readonly BindableProperty SubtextProperty = BindableProperty.Create (
            propertyName: "Subtext",
            returnType: typeof(string),
            declaringType: typeof(MenuListItem),
            defaultValue: default(string),
            defaultBindingMode: BindingMode.TwoWay);

        /// <summary>
        /// Defaults to false, so the caret starts hidden until a binding or setter turns it on.
        /// </summary>
        public static readonly BindableProperty HasCaretProperty = BindableProperty.Create (
            propertyName: "HasCaret",
            returnType: typeof(bool),
            declaringType: typeof(MenuListItem),
            defaultValue: default(bool),
            defaultBindingMode: BindingMode.TwoWay);

        /// <summary>
        /// Typed as Command rather than ICommand, so only Command instances can be assigned or
        /// bound.
        /// </summary>
        public static readonly BindableProperty OnTappedCommandProperty = BindableProperty.Create (
            propertyName: "OnTappedCommand",
            returnType: typeof(Command),
            declaringType: typeof(MenuListItem),
            defaultValue: default(Command),
            defaultBindingMode: BindingMode.TwoWay);

        public MenuListItem () : base("MenuListItem")
        {
            InitializeComponent();
            // This must follow InitializeComponent, because the XAML-named Caret element is
            // created there. Setting HasCaret to its default raises no property change, so this
            // call supplies the initial visibility.
            ApplyCaretVisualState();
        }

        public string LabelText {
            get { return (string)GetValue (LabelTextProperty); }
            set { SetValue (LabelTextProperty, value); }
        }

        public string Subtext {
            get { return (string)GetValue (SubtextProperty); }
            set { SetValue (SubtextProperty, value); }
        }

        public bool HasCaret {
            get { return (bool)GetValue (HasCaretProperty); }
            set { SetValue (HasCaretProperty, value); }
        }

        public Command OnTappedCommand {
            get { return (Command)GetValue (OnTappedCommandProperty); }
            set { SetValue (OnTappedCommandProperty, value); }
        }

        protected override void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            ExecuteMethod("OnPropertyChanged", () =>
            {
                // The base call runs first so normal change notification still happens; only
                // HasCaret changes then touch the caret.
                base.OnPropertyChanged(propertyName);

                if (propertyName == MenuListItem.HasCaretProperty.PropertyName)
                {
                    ApplyCaretVisualState();
                }
            });
        }

        private void ApplyCaretVisualState()
        {
            ExecuteMethod("ApplyCaretVisualState", () =>
            {
                // For example, HasCaret set to true makes the caret visible, and false hides it.
                Caret.IsVisible = HasCaret;
            });
        }
    }
}
