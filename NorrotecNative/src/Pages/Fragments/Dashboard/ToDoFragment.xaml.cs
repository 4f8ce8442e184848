/*
 * A dashboard fragment that passes its item and class name to the base constructor, then loads its
 * compiled XAML layout.
 */
using Norrotec.Native.Models.UI;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Norrotec.Native.ViewModels;
using Norrotec.Native.Controls;

namespace Norrotec.Native.Pages.Fragments.Dashboard
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class ToDoFragment : DashboardFragment
	{

		public ToDoFragment(DashboardItem dashboardItem) : base(dashboardItem, nameof(ToDoFragment))
		{
			// Builds the controls declared in the XAML, so named elements are not set until this
			// call runs.
			InitializeComponent();
		} // CTOR

	} // CLASS
} // NAMESPACE
