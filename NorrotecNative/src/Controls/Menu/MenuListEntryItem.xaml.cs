/*
 * A menu row control that shows a label and an entry value, an optional edit caret and an optional
 * verification label, all driven by bindable properties. The constructor builds the XAML tree,
 * then applies the three visual-state methods once so the row matches the default property values.
 * After that, OnPropertyChanged sends each relevant property change to the one method that
 * repaints the affected part, so callers only need to set properties. Each method body runs inside
 * the base class's ExecuteMethod, which is given the method's own name.
 */
using System.Runtime.CompilerServices;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrotec.Native.Controls.Menu
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MenuListEntryItem : Elements.BaseContentView
    {
        /// <summary>
        /// Created in the constructor; in this class it is used only to get localized text for the
        /// verification label. The protected setter lets subclasses replace it.
        /// </summary>
        public NorrotecAPI API { get; protected set; }
        public static readonly BindableProperty LabelTextProperty = BindableProperty.Create(nameof(LabelText), typeof(string), typeof(MenuListEntryItem), null, BindingMode.OneWay);
        public string LabelText { get => (string)GetValue(LabelTextProperty); set => SetValue(LabelTextProperty, value); }
        public static readonly BindableProperty EntryTextProperty = BindableProperty.Create(nameof(EntryText), typeof(string), typeof(MenuListEntryItem), null, BindingMode.OneWay);
        public string EntryText { get => (string)GetValue(EntryTextProperty); set => SetValue(EntryTextProperty, value); }
        /// <summary>
        /// Has a visible effect only while IsVerifiable is true; otherwise the verification label
        /// stays hidden whatever this holds.
        /// </summary>
        public static readonly BindableProperty IsItemVerifiedProperty = BindableProperty.Create(nameof(IsItemVerified), typeof(bool), typeof(MenuListEntryItem), false, BindingMode.OneWay);
        public bool IsItemVerified { get => (bool)GetValue(IsItemVerifiedProperty); set => SetValue(IsItemVerifiedProperty, value); }
        public static readonly BindableProperty IsVerifiableProperty = BindableProperty.Create(nameof(IsVerifiable), typeof(bool), typeof(MenuListEntryItem), false, BindingMode.OneWay);
        public bool IsVerifiable { get => (bool)GetValue(IsVerifiableProperty); set => SetValue(IsVerifiableProperty, value); }
        public static readonly BindableProperty HasCaretProperty = BindableProperty.Create(nameof(HasCaret), typeof(bool), typeof(MenuListEntryItem), false, BindingMode.OneWay);
        public bool HasCaret { get => (bool)GetValue(HasCaretProperty); set => SetValue(HasCaretProperty, value); }
        public static readonly BindableProperty OnTappedCommandProperty = BindableProperty.Create(nameof(OnTappedCommand), typeof(Command), typeof(MenuListItem), null, BindingMode.OneWay);
        public Command OnTappedCommand { get => (Command)GetValue(OnTappedCommandProperty); set => SetValue(OnTappedCommandProperty, value); }
        public MenuListEntryItem() : base(nameof(MenuListEntryItem))
        {
            // Must run before the Apply calls, because they touch named elements such as
            // Verifiedlabel, EditCaret and MenuItemEntry that the XAML creates.
            InitializeComponent();
            API = new NorrotecAPI();
            // With default values, EntryText is null so both elements get HasNoData, HasCaret is
            // false so the caret is hidden, and IsVerifiable is false so the verification label is
            // hidden.
            ApplyDataPresentVisualState();
            ApplyEditableVisualState();
            ApplyVerifiedVisualState();
        }

        public void ApplyVerifiedVisualState()
        {
            ExecuteMethod(nameof(ApplyVerifiedVisualState), () => {
                #region Code
                // Two flags give three outcomes: not verifiable hides the label; verifiable and
                // verified shows the localized Verified text in a custom colour; verifiable but
                // not verified shows Not Verified in black.
                if (IsVerifiable)
                {
                    Verifiedlabel.IsVisible = true;
                    if (IsItemVerified)
                    {
                        Verifiedlabel.Text = API.Localize(I18NToken.MenuPage_Verified, "Verified");
                        Verifiedlabel.TextColor = Color.FromHex("#FFDFD991");
                    }
                    else
                    {
                        Verifiedlabel.Text = API.Localize(I18NToken.MenuPage_NotVerified, "Not Verified");
                        Verifiedlabel.TextColor = Color.Black;
                    }
                }
                else Verifiedlabel.IsVisible = false;
                #endregion
            });
        }

        public void ApplyEditableVisualState()
        {
            ExecuteMethod(nameof(ApplyEditableVisualState), () => {
                #region Code
                if (HasCaret)
                {
                    EditCaret.IsVisible = true;
                }
                else
                {

                    EditCaret.IsVisible = false;
                }
                #endregion
            });
        }

        public void ApplyDataPresentVisualState()
        {
            ExecuteMethod(nameof(ApplyDataPresentVisualState), () => {
                #region Code
                // Null and empty strings both count as no data, so clearing the entry to an empty
                // string moves the label and entry back to HasNoData, while whitespace counts as
                // data.
                if (string.IsNullOrEmpty(EntryText))
                {
                    VisualStateManager.GoToState(MenuItemLabel, "HasNoData");
                    VisualStateManager.GoToState(MenuItemEntry, "HasNoData");
                }
                else
                {
                    VisualStateManager.GoToState(MenuItemLabel, "HasData");
                    VisualStateManager.GoToState(MenuItemEntry, "HasData");
                }

                #endregion
            });
        }
        protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            ExecuteMethod(nameof(OnPropertyChanged), () =>
            {
                #region Code
                base.OnPropertyChanged(propertyName);
                // Both verification flags call the same method, because the label depends on their
                // combination. LabelText and OnTappedCommand fall to the default case and cause no
                // repaint.
                switch (propertyName)
                {
                    case nameof(IsVerifiable):
                        ApplyVerifiedVisualState();
                        break;
                    case nameof(IsItemVerified):
                        ApplyVerifiedVisualState();

                        break;
                    case nameof(HasCaret):
                        ApplyEditableVisualState();
                        break;
                    case nameof(EntryText):
                        ApplyDataPresentVisualState();
                        break;
                    default: break;
                }
                #endregion
            });
        }
    }
}
