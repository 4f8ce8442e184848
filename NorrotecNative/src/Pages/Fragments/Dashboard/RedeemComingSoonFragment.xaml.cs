/*
 * Dashboard view that exposes its binding context as a typed DashboardItem, refreshed each time
 * the context changes.
 */
using Norrotec.Native.Elements;
using Norrotec.Native.Models.UI;
using Xamarin.Forms.Xaml;

namespace Norrotec.Native.Pages.Fragments.Dashboard
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RedeemComingSoonFragment : BaseContentView
    {
        public RedeemComingSoonFragment() : base("RedeemComingSoonFragment")
        {
            InitializeComponent();
        }

        protected override void OnBindingContextChanged() 
        {
            ExecuteMethod(nameof(OnBindingContextChanged), () =>
            {
                base.OnBindingContextChanged();
                // The as cast yields null instead of throwing when the new context is not a
                // DashboardItem, so DashboardItem becomes null then.
                DashboardItem = (BindingContext as DashboardItem);
            });
        }

        public DashboardItem DashboardItem { get; set; }
    }
}
