/*
 * Backs a modal that shows a mission's preroll link. It takes the URL from the mission's first
 * action and reports the media as opened on creation and closed on dismissal through
 * SegmentAnalytics. OnAppear adds a screen view each time the page appears.
 */
using System;
using Norrotec.Native;
using Norrotec.Native.CS;
using Norrotec.SDK.Models;
using Xamarin.Forms;
using Norrotec.Native.Models.UI;

namespace Norrotec.Native.ViewModels
{
    public class ViewLinkModalViewModel : BaseViewModel
    {
        #region Fields
        MissionSlim _mission;
        ActionSlim _action;
        string _url;

        Command _closeCommand;
        #endregion 

        #region Constructors
        /// <summary>
        /// The mission must carry a first action; a null mission or first_action throws a
        /// NullReferenceException here before any tracking happens.
        /// </summary>
        public ViewLinkModalViewModel(INavigation navigation, MissionSlim mission) : base("ViewLinkModalViewModel", navigation, "View Link")
        {
            _mission = mission;
            Url = mission.first_action.preroll_body;
            _action = mission.first_action;

            // Running Initialize from the constructor means the opened event fires once per view
            // model, however often the page appears.
            Initialize();
        }
        #endregion

        #region Properties
        public string Url
        {
            get => _url;
            set => SetProperty(ref _url, value);
        }
        #endregion


        #region Commands
        public Command CloseCommand => _closeCommand ?? (_closeCommand = new Command(CloseViewLinkModal));
        public void CloseViewLinkModal() 
        {
            ExecuteMethodAsync(nameof(CloseViewLinkModal), async () => 
            {
                API.SegmentAnalytics.TrackMediaClosed(_mission, _action);
                await Navigation.PopModalAsync();
            });
        }
        #endregion


        #region Methods
        public void Initialize()
        {
            ExecuteMethod(nameof(Initialize), () =>
            {
                API.SegmentAnalytics.TrackMediaOpened(_mission, _action, true);           
            });
        }

        public override void OnAppear()
        {
            ExecuteMethod(nameof(OnAppear), () =>
            {
                base.OnAppear();
                API.SegmentAnalytics.ScreenView("Mission: Preroll Link");
            });
        }
        #endregion
    }
}
