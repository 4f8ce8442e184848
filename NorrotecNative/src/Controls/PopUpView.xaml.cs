/*
 * Shows a popup with a title, a description and two buttons, where a tap on either button runs its
 * optional command and then closes every open popup. Six bindable properties hold the texts and
 * commands. Setting any of them passes through OnPropertyChanged to ApplyVisuals, which copies the
 * texts into the XAML elements and hides parts whose text is missing. Each lifecycle override just
 * calls the base member inside a CoreUtility wrapper labelled "PopUpView.<member>", so apart from
 * that wrapper the page behaves as its base PopupPage.
 */
using Rg.Plugins.Popup.Extensions;
using Rg.Plugins.Popup.Pages;
using Norrotec.Native.Core;
using System;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrotec.Native.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PopUpView : PopupPage
    {
        /// <summary>
        /// Each property defaults to null and binds one way unless a binding asks otherwise. The
        /// name passed through nameof is the name OnPropertyChanged receives when the value
        /// changes, so the switch below matches on these same nameof values.
        /// </summary>
        public static readonly BindableProperty LeftCommandProperty = BindableProperty.Create(nameof(LeftCommand), typeof(ICommand), typeof(PopUpView), default(ICommand), BindingMode.OneWay);
        public static readonly BindableProperty LeftButtonTextProperty = BindableProperty.Create(nameof(LeftButtonText), typeof(string), typeof(PopUpView), default(string), BindingMode.OneWay);
        public static readonly BindableProperty RightCommandProperty = BindableProperty.Create(nameof(RightCommand), typeof(ICommand), typeof(PopUpView), default(ICommand), BindingMode.OneWay);
        public static readonly BindableProperty RightButtonTextProperty = BindableProperty.Create(nameof(RightButtonText), typeof(string), typeof(PopUpView), default(string), BindingMode.OneWay);
        public static readonly BindableProperty WindowTitleProperty = BindableProperty.Create(nameof(WindowTitle), typeof(string), typeof(PopUpView), default(string), BindingMode.OneWay);
        public static readonly BindableProperty WindowDescriptionProperty = BindableProperty.Create(nameof(WindowDescription), typeof(string), typeof(PopUpView), default(string), BindingMode.OneWay);

        public ICommand LeftCommand { get => (ICommand)GetValue(LeftCommandProperty); set => SetValue(LeftCommandProperty, value); }
        public string LeftButtonText { get => (string)GetValue(LeftButtonTextProperty); set => SetValue(LeftButtonTextProperty, value); }
        public ICommand RightCommand { get => (ICommand)GetValue(RightCommandProperty); set => SetValue(RightCommandProperty, value); }
        public string RightButtonText { get => (string)GetValue(RightButtonTextProperty); set => SetValue(RightButtonTextProperty, value); }
        public string WindowTitle { get => (string)GetValue(WindowTitleProperty); set => SetValue(WindowTitleProperty, value); }
        public string WindowDescription { get => (string)GetValue(WindowDescriptionProperty); set => SetValue(WindowDescriptionProperty, value); }

        public PopUpView()
        {
            // InitializeComponent creates btnLeft, btnRight, lblTitle and lblDescription, so it
            // must run before the gesture setup that uses them. ApplyVisuals is not called here,
            // so the elements keep their XAML state until one of the properties is set.
            InitializeComponent();
            this.InitializeGestureRecognizers();
        }

        protected override void OnAppearing()
        {
            // The lifecycle overrides here and below add nothing of their own. They only wrap the
            // base call so it runs through CoreUtility under a label built from the class and
            // member name.
            CoreUtility.ExecuteMethod(nameof(PopUpView) + "." + nameof(OnAppearing), () =>
            {
                base.OnAppearing();
            });
        }

        protected override void OnDisappearing()
        {
            CoreUtility.ExecuteMethod(nameof(PopUpView) + "." + nameof(OnDisappearing), () =>
            {
                base.OnDisappearing();
            });
        }

        protected override void OnAppearingAnimationBegin()
        {
            CoreUtility.ExecuteMethod(nameof(PopUpView) + "." + nameof(OnAppearingAnimationBegin), () =>
            {
                base.OnAppearingAnimationBegin();
            });
        }

        protected override void OnAppearingAnimationEnd()
        {
            CoreUtility.ExecuteMethod(nameof(PopUpView) + "." + nameof(OnAppearingAnimationEnd), () =>
            {
                base.OnAppearingAnimationEnd();
            });
        }

        protected override void OnDisappearingAnimationBegin()
        {
            CoreUtility.ExecuteMethod(nameof(PopUpView) + "." + nameof(OnDisappearingAnimationBegin), () =>
            {
                base.OnDisappearingAnimationBegin();
            });
        }

        protected override void OnDisappearingAnimationEnd()
        {
            CoreUtility.ExecuteMethod(nameof(PopUpView) + "." + nameof(OnDisappearingAnimationEnd), () =>
            {
                base.OnDisappearingAnimationEnd();
            });
        }

        protected override System.Threading.Tasks.Task OnAppearingAnimationBeginAsync()
        {
            // The async variants hand back whatever task ExecuteMethodAsync returns for the
            // wrapped base call, so callers await that task.
            return CoreUtility.ExecuteMethodAsync(nameof(PopUpView) + "." + nameof(OnAppearingAnimationBeginAsync), () =>
            {
                return base.OnAppearingAnimationBeginAsync();
            });
        }

        protected override System.Threading.Tasks.Task OnAppearingAnimationEndAsync()
        {
            return CoreUtility.ExecuteMethodAsync(nameof(PopUpView) + "." + nameof(OnAppearingAnimationEndAsync), () =>
            {
                return base.OnAppearingAnimationEndAsync();
            });
        }

        protected override System.Threading.Tasks.Task OnDisappearingAnimationBeginAsync()
        {
            return CoreUtility.ExecuteMethodAsync(nameof(PopUpView) + "." + nameof(OnDisappearingAnimationBeginAsync), () =>
            {
                return base.OnDisappearingAnimationBeginAsync();
            });
        }

        protected override System.Threading.Tasks.Task OnDisappearingAnimationEndAsync()
        {
            return CoreUtility.ExecuteMethodAsync(nameof(PopUpView) + "." + nameof(OnDisappearingAnimationEndAsync), () =>
            {
                return base.OnDisappearingAnimationEndAsync();
            });
        }

        protected override bool OnBackButtonPressed()
        {
            // The base result is returned through ExecuteFunction, so the boolean the popup
            // framework receives is whatever that wrapper returns for the base call.
            return CoreUtility.ExecuteFunction(nameof(PopUpView) + "." + nameof(OnBackButtonPressed), () =>
            {
                return base.OnBackButtonPressed();
            });
        }

        protected override bool OnBackgroundClicked()
        {
            return CoreUtility.ExecuteFunction(nameof(PopUpView) + "." + nameof(OnBackgroundClicked), () =>
            {
                return base.OnBackgroundClicked();
            });
        }

        private void InitializeGestureRecognizers()
        {
            CoreUtility.ExecuteMethod(nameof(PopUpView) + "." + nameof(InitializeGestureRecognizers), () =>
            {
                // Taps are handled by gesture recognizers added to the buttons rather than by a
                // button event.
                var leftTap = new TapGestureRecognizer();
                leftTap.Tapped += async (s, e) =>
                {
                    // A null command is skipped, and so is one whose CanExecute(null) returns
                    // false. The popup still closes in both cases.
                    if (LeftCommand?.CanExecute(null) == true) LeftCommand.Execute(null);
                    // PopAllPopupAsync pops every popup on the stack, not only this page. It runs
                    // after Execute returns, but an async command may still be running when the
                    // popup closes.
                    await this.Navigation.PopAllPopupAsync();
                };

                btnLeft.GestureRecognizers.Add(leftTap);

                var rightTap = new TapGestureRecognizer();
                rightTap.Tapped += async (s, e) =>
                {
                    // Same rule as the left button: the command runs only if it exists and
                    // CanExecute(null) is true, and closing follows either way.
                    if (RightCommand?.CanExecute(null) == true) RightCommand.Execute(null);
                    await this.Navigation.PopAllPopupAsync();
                };

                btnRight.GestureRecognizers.Add(rightTap);
            });
        }


        protected override void OnPropertyChanged(string propertyName = null)
        {
            CoreUtility.ExecuteMethod(nameof(PopUpView) + "." + nameof(OnPropertyChanged), () =>
            {
                // The base call runs first so normal change notification happens before the
                // visuals are rebuilt. Any property name outside the listed cases gets only the
                // base behaviour.
                base.OnPropertyChanged(propertyName);
                switch (propertyName)
                {
                    case nameof(WindowTitle):
                    case nameof(WindowDescription):
                    case nameof(LeftCommand):
                    case nameof(RightCommand):
                    case nameof(LeftButtonText):
                    case nameof(RightButtonText):
                        // Every listed change rebuilds all visuals, not just the element that
                        // changed, so setting the six properties one after another calls
                        // ApplyVisuals six times.
                        ApplyVisuals();
                        break;
                }
            });
        }

        protected void ApplyVisuals()
        {
            CoreUtility.ExecuteMethod(nameof(PopUpView) + "." + nameof(ApplyVisuals), () =>
            {
                // A title of null or "" hides lblTitle, and a title such as "Delete?" shows it.
                // The description and left button follow the same rule.
                this.lblTitle.IsVisible = !string.IsNullOrEmpty(this.WindowTitle);

                this.lblDescription.IsVisible = !string.IsNullOrEmpty(this.WindowDescription);

                // Only the left button's visibility depends on its text. btnRight's visibility is
                // never set here, so it keeps its current state even when RightButtonText is
                // empty.
                this.btnLeft.IsVisible = !string.IsNullOrEmpty(this.LeftButtonText);

                // The text is copied even to hidden elements, so they already show the right text
                // when a later change makes them visible.
                this.lblTitle.Text = WindowTitle;
                this.lblDescription.Text = WindowDescription;
                this.btnLeft.Text = LeftButtonText;
                this.btnRight.Text = RightButtonText;
            });
        }
    }
}
