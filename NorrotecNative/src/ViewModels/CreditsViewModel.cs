/*
 * Backs the credits page. It exposes localized illustration-attribution texts, builds a MenuHead
 * once in the constructor for the page header, and provides a back command that pops the page.
 * OnAppear adds an API.SegmentAnalytics screen view on top of the base screen tracking, both under
 * the name Credits.
 */
using System;
using System.Threading.Tasks;
using Norrotec.Native.Core;
using Norrotec.Native.Core.Managers;
using Norrotec.Native.Models.UI;
using Xamarin.Forms;

namespace Norrotec.Native.ViewModels
{
    public class CreditsViewModel : BaseViewModel
    {
        /// <summary>
        /// Initialize runs here, so MenuHead already exists when the page binds to this view model.
        /// </summary>
        public CreditsViewModel(INavigation navigation) : base("CreditsViewModel", navigation, "Credits")
        {
            Initialize();
        }

        #region Tokens

        /// <summary>
        /// Each token is looked up on every read, with the English text as the default. The default
        /// for P6 starts with a space and the default for P7 ends with one.
        /// </summary>
        public string Text_Credits_Page_Title => API.Localize(I18NToken.Credits_Page_Title, "Credits");

        public string Text_Credits_Cydadex_Title => API.Localize(I18NToken.Credits_Cydadex_Title, "humaans");

        public string Text_Credits_Cydadex_P1 => API.Localize(I18NToken.Credits_Cydadex_P1, "Copyright (c) 2019 by Jordan Sample.");

        public string Text_Credits_Cydadex_P2 => API.Localize(I18NToken.Credits_Cydadex_P2, "Except where otherwise noted, this work is licensed under the Creative Commons Attribution 4.0 International License.");

        public string Text_Credits_Cydadex_P3 => API.Localize(I18NToken.Credits_Cydadex_P3, "To view a copy of this license, visit http://creativecommons.org/licenses/by/4.0/ or send a letter to Creative Commons, PO Box 1866, Mountain View, CA 94042, USA.");

        public string Text_Credits_Cydadex_P4 => API.Localize(I18NToken.Credits_Cydadex_P4, "Unless otherwise separately undertaken by the Licensor, to the extent possible, the Licensor offers the Licensed Material as-is and as-available, and makes no representations or warranties of any kind concerning the Licensed Material, whether express, implied, statutory, or other. This includes, without limitation, warranties of title, merchantability, fitness for a particular purpose, non-infringement, absence of latent or other defects, accuracy, or the presence or absence of errors, whether or not known or discoverable. Where disclaimers of warranties are not allowed in full or in part, this disclaimer may not apply to You.");

        public string Text_Credits_Cydadex_P5 => API.Localize(I18NToken.Cydadex_P5, "The humaaans illustrations seen in this app’s first run pages have been modified adhering to the above guidelines.");

        public string Text_Credits_Cydadex_L1 => API.Localize(I18NToken.Credits_Cydadex_L1, "humaans");

        public string Text_Credits_Cydadex_P6 => API.Localize(I18NToken.Credits_Cydadex_P6, " is free for commercial or personal use.");


        public string Text_Credits_Cydadex_P7 => API.Localize(I18NToken.Credits_Cydadex_P7, "Made by ");

        public string Text_Credits_Cydadex_L2 => API.Localize(I18NToken.Credits_Cydadex_L2, "Jordan Sample");
        #endregion

        /// <summary>
        /// Assigned once by Initialize. The public setter lets it be replaced afterwards.
        /// </summary>
        public MenuHead MenuHead
        {
            get;
            set;
        }


        /// <summary>
        /// The page title is copied from Text_Credits_Page_Title at construction time, so the
        /// header keeps that string until MenuHead is replaced.
        /// </summary>
        private void Initialize()
        {
            ExecuteMethod(nameof(Initialize), () =>
            {
                this.MenuHead = new MenuHead
                {
                    PageTitle = Text_Credits_Page_Title,
                    HasProfilePicture = false,
                    CloseColor = CloseIconColor.white,
                    CloseIcon = CloseIconKind.arrow,
                    AnalyticsScreenName = "Credits"
                };
            });
        }

		protected Command _navigateBackCommand;

		/// <summary>
		/// Virtual so subclasses can supply another command. It is created lazily and cached, and
		/// the command parameter is ignored.
		/// </summary>
		public virtual Command NavigateBackCommand => _navigateBackCommand ?? (_navigateBackCommand = new Command(async (obj) => await NavigateBack()));

        /// <summary>
        /// Pops the page from the regular navigation stack, not the modal stack.
        /// </summary>
        public Task NavigateBack()
        {
			return ExecuteMethodAsync(nameof(NavigateBack), async () =>
			{
				await Navigation.PopAsync();
			});
        }


		/// <summary>
		/// base.OnAppear records the screen view named in the constructor. The extra call then
		/// reports the same Credits name to SegmentAnalytics.
		/// </summary>
		public override void OnAppear()
		{
			ExecuteMethod(nameof(OnAppear), () =>
			{
				base.OnAppear();
				API.SegmentAnalytics.ScreenView("Credits");
			});
		}
    }
}
