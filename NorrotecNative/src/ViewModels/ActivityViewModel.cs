/*
 * Backs a simple activity screen: localized header, description and coming-soon texts, a back
 * command that pops the current page, and a screen-view event sent each time the page appears.
 */
using System;
using System.Threading.Tasks;
using Norrotec.Native.Core;
using Xamarin.Forms;

namespace Norrotec.Native.ViewModels
{
    public class ActivityViewModel : BaseViewModel
    {
        public string Text_HeaderText => API.Localize(I18NToken.Activity_HeaderText, "Activity");
        public string Text_Description => API.Localize(I18NToken.Activity_Description, "View your points and rewards history.");
        public string Text_ComingSoon => API.Localize(I18NToken.Activity_ComingSoon, "Coming soon");

        /// <summary>
        /// The base receives Points as its analytics screen, while OnAppear reports the view as
        /// Activity to segment analytics.
        /// </summary>
        public ActivityViewModel(INavigation navigation) : base("ActivityViewModel", navigation, "Points")
        {
        }

        private Command _backCommand;
        /// <summary>
        /// Created on first use and reused afterwards.
        /// </summary>
        public Command BackCommand => _backCommand ?? (_backCommand = new Command(async () => await Back()));

        public Task Back()
        {
            return ExecuteMethodAsync(nameof(Back), () =>
            {
                return Navigation.PopAsync();
            });
        }

        public override void OnAppear()
        {
            ExecuteMethod(nameof(OnAppear), () =>
            {
                base.OnAppear();
                API.SegmentAnalytics.ScreenView("Activity");
            });
        }
    }
}
