/*
 * Code-behind for a popup page that binds to a review view model and passes its background-click
 * and appearing events on to it.
 */
using System;
using Norrotec.Native.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrotec.Native.Modals
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ReviewPopup
    {
        public ReviewPopup(ReviewPopupViewModel viewModel) : base(nameof(ReviewPopup))
        {
            InitializeComponent();
            ViewModel = viewModel;
            // Set after the view model is stored, so XAML bindings resolve against the supplied
            // instance.
            BindingContext = ViewModel;
        }

        public ReviewPopupViewModel ViewModel { get; set; }

        void PopupContentPage_BackgroundClicked(object sender, EventArgs e)
        {
            // A click outside the popup closes it through the view model.
            ExecuteMethodAsync(nameof(PopupContentPage_BackgroundClicked),
                               async () => { await ViewModel.Close(); });
        }

        protected override void OnAppearing()
        {
            ExecuteMethod(nameof(OnAppearing),
                          () =>
                          {
                              // The base appearing logic runs before the view model's OnAppear
                              // hook.
                              base.OnAppearing();
                              ViewModel.OnAppear();
                          });
        }
    }
}
