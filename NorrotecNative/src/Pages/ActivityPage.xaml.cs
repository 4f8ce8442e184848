
/*
 * Builds the activity page, binds it to a view model that receives this page's Navigation, and on
 * each appearance runs the base handler and then the view model's OnAppear inside ExecuteMethod.
 */
using Xamarin.Forms;

using Norrotec.Native.Elements;
using Norrotec.Native.ViewModels;


namespace Norrotec.Native.Pages
{
    public partial class ActivityPage : SVGContentPage
    {
        public ActivityPage() : base(nameof(ActivityPage))
        {
            InitializeComponent();
            ViewModel = new ActivityViewModel(Navigation);
            // Set after ViewModel is assigned, so bindings resolve against that same instance.
            BindingContext = ViewModel;
        }
        
        public ActivityViewModel ViewModel { get; set; }

        protected override void OnAppearing()
        {
            ExecuteMethod(nameof(OnAppearing), () =>
            {
                base.OnAppearing();
                ViewModel.OnAppear();
            });
        }
    }
}
