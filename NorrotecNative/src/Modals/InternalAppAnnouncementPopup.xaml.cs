/*
 * Shows an internal app announcement popup bound to a supplied view model, closing it through that
 * view model's command when the background is tapped.
 */
using Acr.UserDialogs;
using Plugin.GoogleAnalytics;
using Rg.Plugins.Popup.Extensions;
using Rg.Plugins.Popup.Services;
using Norrotec.Native.Elements;
using Norrotec.Native.ViewModels;
using System;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrotec.Native.Modals
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class InternalAppAnnouncementPopup : PopupContentPage
	{
		public InternalAppAnnouncementViewModel ViewModel { get; set; }

		public InternalAppAnnouncementPopup(InternalAppAnnouncementViewModel viewModel)
			: base(Analytics.Screen_Internal_App_Announcement)
		{
			InitializeComponent();
			ViewModel = viewModel;
			BindingContext = ViewModel;
		}

		private void PopupPage_BackgroundClicked(object sender, EventArgs e)
		{
			// Runs the close command, with no parameter, inside the base class's ExecuteMethod,
			// labelled with this handler's name.
			ExecuteMethod(nameof(PopupPage_BackgroundClicked),
				() =>
				{
					ViewModel.CloseAnnouncementCommand.Execute(null);
				});
		}
	}
}
