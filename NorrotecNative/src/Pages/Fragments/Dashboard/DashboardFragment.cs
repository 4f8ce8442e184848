namespace Norrotec.Native.Pages.Fragments.Dashboard
{
    /// <summary>
    /// Base for dashboard cards; each card wraps one dashboard item and forwards its tracking
    /// prefix.
    /// </summary>
    public abstract class DashboardFragment : Elements.BaseContentView
    {
        public DashboardFragment(Models.UI.DashboardItem dashboardItem, string trackPrefix) : base(trackPrefix)
        {
            // Bindings in the card's view resolve against this item.
            BindingContext = dashboardItem;
            DashboardItem = dashboardItem;
        }
        public Models.UI.DashboardItem DashboardItem { get; set; }

        /// <summary>
        /// The card's view as the card's XAML names it; it is the fragment's content.
        /// </summary>
        public Xamarin.Forms.View FragmentViewList
        {
            get => Content;
            set => Content = value;
        }
    }
}
