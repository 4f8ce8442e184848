/*
 * A drop-down field that exposes a label, a selected flag and an item list as two-way bindable
 * properties. When focused, it pushes a DropDownListPage built on the current list. Changes to the
 * label or the selected flag move the label and caret elements between two visual states. Both
 * actions run through the base class's ExecuteMethod helpers, keyed by method name.
 */
using System;
using System.Collections.ObjectModel;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Norrotec.Native.Elements;
using Norrotec.Native.Models;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrotec.Native.Controls.Editors
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DropDownEditor : BaseContentView
    {
        public static readonly BindableProperty LabelTextProperty =
            BindableProperty.Create("LabelText", typeof(string), typeof(DropDownEditor), null,
                BindingMode.TwoWay);

        public static readonly BindableProperty IsItemSelectedProperty =
            BindableProperty.Create("IsItemSelected", typeof(bool), typeof(DropDownEditor), null,
                BindingMode.TwoWay);

        public static readonly BindableProperty DropDownListProperty =
            BindableProperty.Create("DropDownList", typeof(ObservableCollection<EditorListItem>),
                typeof(DropDownEditor), null, BindingMode.TwoWay);

        /// <summary>
        /// Created lazily on the first read of OnFocusCommand and reused afterwards, so every
        /// binding gets the same instance.
        /// </summary>
        private Command _onFocusCommand;

        public DropDownEditor() : base(nameof(DropDownEditor))
        {
            InitializeComponent();
        }

        public string LabelText
        {
            get => (string) GetValue(LabelTextProperty);
            set => SetValue(LabelTextProperty, value);
        }

        public bool IsItemSelected
        {
            get => (bool) GetValue(IsItemSelectedProperty);
            set => SetValue(IsItemSelectedProperty, value);
        }

        public ObservableCollection<EditorListItem> DropDownList
        {
            get => (ObservableCollection<EditorListItem>) GetValue(DropDownListProperty);
            set => SetValue(DropDownListProperty, value);
        }

        public Command OnFocusCommand =>
            _onFocusCommand ?? (_onFocusCommand = new Command(async () => await OnFocus()));

        public Task OnFocus()
        {
            // Pushes onto the application's main page when it is a NavigationPage, and otherwise
            // falls back to this view's own Navigation. The new page receives the DropDownList
            // reference, so it works on the same collection instance as this control.
            return ExecuteMethodAsync(nameof(OnFocus), () =>
            {
                return !(Application.Current.MainPage is NavigationPage)
                    ? Navigation.PushAsync(new DropDownListPage(DropDownList))
                    : (Application.Current.MainPage as NavigationPage).PushAsync(new DropDownListPage(DropDownList));
            });
        }

        public void ApplyVisualState()
        {
            ExecuteMethod(nameof(ApplyVisualState), () =>
            {
                // Both elements always move to the same state so the label and caret stay in step:
                // "ItemSelected" when the flag is true, "NoItemSelected" otherwise.
                if (IsItemSelected)
                {
                    VisualStateManager.GoToState(DropDownLabel, "ItemSelected");
                    VisualStateManager.GoToState(SelectCarrot, "ItemSelected");
                }
                else
                {
                    VisualStateManager.GoToState(DropDownLabel, "NoItemSelected");
                    VisualStateManager.GoToState(SelectCarrot, "NoItemSelected");
                }
            });
        }

        protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            ExecuteMethod(nameof(OnPropertyChanged), () =>
            {
                // The base call runs first so PropertyChanged is raised before the visual state is
                // reapplied. Only LabelText and IsItemSelected trigger that refresh, so assigning
                // DropDownList leaves the current states unchanged.
                base.OnPropertyChanged(propertyName);
                if (propertyName == nameof(LabelText) || propertyName == nameof(IsItemSelected))
                    ApplyVisualState();
            });
        }
    }
}
