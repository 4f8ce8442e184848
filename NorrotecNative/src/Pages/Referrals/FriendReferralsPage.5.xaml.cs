/*
 * Constructs a compiled-XAML referrals page, loading its markup before running Init.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Norrotec.Native.Elements;

namespace Norrotec.Native.Pages.Referrals 
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FriendReferralsPage : BaseContentPage
    {
        public FriendReferralsPage()
        {
            InitializeComponent();

            // Called after InitializeComponent, so any XAML-defined elements Init touches already
            // exist.
            Init();
        }
    }
}
