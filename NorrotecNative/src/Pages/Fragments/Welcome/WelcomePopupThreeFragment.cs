/*
 * A content view with no logic of its own; its contents come from its paired XAML markup.
 */
using Norrotec.Native.Elements;
using Xamarin.Forms;

namespace Norrotec.Native.Pages.Fragments.Welcome
{
    public partial class WelcomePopupThreeFragment : BaseContentView
    {
		/// <summary>
		/// The base constructor receives this type's name and runs before the XAML is loaded.
		/// </summary>
		public WelcomePopupThreeFragment() : base(nameof(WelcomePopupThreeFragment))
        {
            InitializeComponent();
        }
    }
}
