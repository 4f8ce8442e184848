/*
 * A selectable drop-down row that shows a label and a check mark. Invoking OnFocusCommand flips
 * IsItemSelected, and each change of that property moves both the label and the check mark into
 * the matching visual state.
 */
using System.Runtime.CompilerServices;
using Xamarin.Forms;

namespace Norrotec.Native.Controls.Editors.DropDownComponents
{
    // XF issues filling buttons with VSM
    // Fill the item with grid and background color, not button
    public partial class DropDownItemView
    {
        /// <summary>
        /// Backing field for OnFocusCommand, filled on first access.
        /// </summary>
        Command _onFocusCommand;

        public DropDownItemView() : base (nameof(DropDownItemView))
        {
            InitializeComponent();
        }


        public static readonly BindableProperty LabelTextProperty =
            BindableProperty.Create(
            nameof(LabelText),
            typeof(string),
            typeof(DropDownItemView),
            defaultBindingMode: BindingMode.TwoWay
        );

        public string LabelText
        {
            get => (string)GetValue(LabelTextProperty);
            set => SetValue(LabelTextProperty, value);
        }


        /// <summary>
        /// Two-way by default, so toggles made inside the row flow back to the bound source.
        /// </summary>
        public static readonly BindableProperty IsItemSelectedProperty =
            BindableProperty.Create(
            nameof(IsItemSelected),
            typeof(bool),
            typeof(DropDownItemView),
             defaultBindingMode: BindingMode.TwoWay
            );

        public bool IsItemSelected
        {
            get => (bool)GetValue(IsItemSelectedProperty);
            set => SetValue(IsItemSelectedProperty, value);
        }

        /// <summary>
        /// Created once and reused, so every binding to it gets the same instance.
        /// </summary>
        public Command OnFocusCommand => _onFocusCommand ?? (_onFocusCommand = new Command(OnFocus));

        /// <summary>
        /// Each call inverts the selection, for example false to true. The setter raises the
        /// property change that leads to ApplyVisualState.
        /// </summary>
        void OnFocus() => ExecuteMethod(nameof(OnFocus), () =>
        {
            IsItemSelected = !IsItemSelected;
        });

        protected override void OnPropertyChanged([CallerMemberName]string propertyName = null) => ExecuteMethod(nameof(OnPropertyChanged), () =>
        {
            base.OnPropertyChanged(propertyName);

            // Only a change to IsItemSelected affects the visuals. Other properties, such as
            // LabelText, leave the state unchanged.
            if (propertyName == nameof(IsItemSelected))
            {
                ApplyVisualState();
            }
        });

        /// <summary>
        /// Both elements are switched together so they stay consistent. The state names must match
        /// the states declared for them in XAML.
        /// </summary>
        public void ApplyVisualState() => ExecuteMethod(nameof(ApplyVisualState), () =>
        {
            if (IsItemSelected)
            {
                VisualStateManager.GoToState(DropDownItemLabel, "ItemSelected");
                VisualStateManager.GoToState(CheckMark, "ItemSelected");
            }
            else
            {
                VisualStateManager.GoToState(DropDownItemLabel, "NoItemSelected");
                VisualStateManager.GoToState(CheckMark, "NoItemSelected");
            }
        });
    }
}
