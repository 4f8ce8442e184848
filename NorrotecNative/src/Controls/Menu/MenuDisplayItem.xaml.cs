/*
 * Represents one menu row whose label text, info text, caret flag, tap command and badge type are
 * bindable properties, so they can be set in markup or through data binding. The properties only
 * store values; the one piece of logic is in OnPropertyChanged. It watches for badge type changes
 * and toggles the visibility of the notificationDot and newLabel elements that InitializeComponent
 * creates. At most one of those two elements is shown at a time.
 */
using System.Runtime.CompilerServices;
using Norrotec.Native.Models;
using Norrotec.Native.Models.UI;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrotec.Native.Controls.Menu
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MenuDisplayItem : Elements.BaseContentView
    {
        /// <summary>
        /// All five properties are one-way with null, false or None defaults and have no validation
        /// or change callbacks, so any reaction to a change is handled in OnPropertyChanged.
        /// </summary>
        public static readonly BindableProperty LabelTextProperty = BindableProperty.Create(nameof(LabelText), typeof(string), typeof(MenuDisplayItem), default(string), BindingMode.OneWay, null, null);
        public static readonly BindableProperty InfoTextProperty = BindableProperty.Create(nameof(InfoText), typeof(string), typeof(MenuDisplayItem), default(string), BindingMode.OneWay, null, null);
        public static readonly BindableProperty HasCaretProperty = BindableProperty.Create(nameof(HasCaret), typeof(bool), typeof(MenuDisplayItem), default(bool), BindingMode.OneWay, null, null);
        public static readonly BindableProperty OnTappedCommandProperty = BindableProperty.Create(nameof(OnTappedCommand), typeof(Command), typeof(MenuDisplayItem), default(Command), BindingMode.OneWay, null, null);
        /// <summary>
        /// OnPropertyChanged fires only on an actual value change, so setting None when the value
        /// is already None does nothing. Until LabelBadgeType first changes, the visibility of both
        /// badge elements is whatever the markup gives them.
        /// </summary>
        public static readonly BindableProperty LabelBadgeTypeProperty = BindableProperty.Create(nameof(LabelBadgeType), typeof(BadgeType), typeof(MenuDisplayItem), BadgeType.None, BindingMode.OneWay, null, null);

        public MenuDisplayItem() : base(nameof(MenuDisplayItem))
        {
            // This assigns the notificationDot and newLabel fields, which the badge handling below
            // reads.
            InitializeComponent();
        }

        // Properties -------------------------------------------

        public string LabelText
        {
            set => SetValue(LabelTextProperty, value);
            get => (string)GetValue(LabelTextProperty);
        }

        public string InfoText
        {
            set => SetValue(InfoTextProperty, value);
            get => (string)GetValue(InfoTextProperty);
        }

        public bool HasCaret
        {
            set => SetValue(HasCaretProperty, value);
            get => (bool)GetValue(HasCaretProperty);
        }

        public Command OnTappedCommand
        {
            set => SetValue(OnTappedCommandProperty, value);
            get => (Command)GetValue(OnTappedCommandProperty);
        }

        public BadgeType LabelBadgeType
        {
            set => SetValue(LabelBadgeTypeProperty, value);
            get => (BadgeType)GetValue(LabelBadgeTypeProperty);
        }

        // Change Handlers -------------------------------------------

        protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            ExecuteMethod(nameof(OnPropertyChanged), () =>
            {
                // Calling the base first keeps the usual PropertyChanged notification for every
                // property, including the ones ignored below.
                base.OnPropertyChanged(propertyName);
                // PropertyName is "LabelBadgeType" because it was registered with nameof, so only
                // that property triggers the badge update.
                if (propertyName == LabelBadgeTypeProperty.PropertyName)
                {
                    var type = LabelBadgeType;
                    // Example: setting Notification makes the dot visible and hides the new label,
                    // while New does the reverse.
                    switch (type)
                    {
                        case BadgeType.None:
                            notificationDot.IsVisible = false;
                            newLabel.IsVisible = false;
                            break;
                        case BadgeType.New:
                            notificationDot.IsVisible = false;
                            newLabel.IsVisible = true;
                            break;
                        case BadgeType.Notification:
                            notificationDot.IsVisible = true;
                            newLabel.IsVisible = false;
                            break;
                        // Any value outside the three named cases, such as an integer cast to
                        // BadgeType, hides both elements, just like None.
                        default:
                            notificationDot.IsVisible = false;
                            newLabel.IsVisible = false;
                            break;
                    }
                }
            });
        }
    }
}
