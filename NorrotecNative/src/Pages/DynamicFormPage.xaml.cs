/*
 * Page that binds to whatever view model it is given and forwards its appear and disappear events
 * to it, each run through ExecuteMethod under the event's name.
 */
using Xamarin.Forms.Xaml;
using Norrotec.Native.Controls.Editors;
using Norrotec.Native.Controls.Fabs;
using Norrotec.Native.Elements;
using Norrotec.Native.ViewModels;

namespace Norrotec.Native.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DynamicFormPage : SVGContentPage
    {
        public DynamicFormPage(BaseViewModel viewModel) : base("DynamicFormPage")
        {
            InitializeComponent();

            ViewModel = viewModel;
            // BindingContext is set only here, so assigning ViewModel later changes the lifecycle
            // calls but not what the XAML bindings read.
            BindingContext = ViewModel;
        }

        public BaseViewModel ViewModel { get; set; }

        protected override void OnAppearing()
        {
            ExecuteMethod(nameof(OnAppearing),
                          () =>
                          {
                              // The base handler runs first, then the view model's handler.
                              base.OnAppearing();

                              ViewModel.OnAppear();
                          });
        }

        protected override void OnDisappearing()
        {
            ExecuteMethod(nameof(OnDisappearing),
                          () =>
                          {
                              base.OnDisappearing();

                              ViewModel.OnDisappear();
                          });
        }
    }
}
