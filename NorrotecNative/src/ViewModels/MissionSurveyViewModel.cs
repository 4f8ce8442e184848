/*
 * Drives the cover screen shown before a mission survey starts. The constructor stores the route
 * and takes the mission's first action as the current action. Title and instructions are read from
 * the route's mission, and the start button invokes the route's continue callback. The action
 * color comes from the route, or from a resource when no route is set.
 */
using Norrotec.Native.Interfaces;
using Norrotec.Native.Models.Api;
using Xamarin.Forms;
using System.Threading.Tasks;
using Norrotec.Native.Helpers;

namespace Norrotec.Native.ViewModels
{
    public class MissionSurveyViewModel : ActionViewModel<ActionRouteInfo>
    {
        private Command _startSurveyCommand;

        public MissionSurveyViewModel(INavigation navigation, ActionRouteInfo route) : base("MissionSurveyViewModel", navigation, route, "Survey Start")
        {
            // Route is set here so the next line can read the mission through it; a null route
            // throws at that point.
            Route = route;
            Action = Route.Mission.first_action;
        }

        public string Text_Start_Survey_Button
        {
            get
            {
                return API.Localize(I18NToken.Mission_Survey_Start_Button, "Start survey");
            }
        }

        public Command StartSurveyCommand
        {
            get
            {
                // Created on first read and cached; each run awaits StartSurvey, which goes
                // through ExecuteMethodAsync under its own name.
                return _startSurveyCommand ?? (_startSurveyCommand = new Command(async () => await StartSurvey()));
            }
        }

        protected Task StartSurvey()
        {
            return ExecuteMethodAsync(nameof(StartSurvey), async () =>
            {
                await Route.OnContinueAction.Invoke(Route);
            });
        }


        public string SurveyTitle
        {
            get
            {
                return Route?.Mission.mission_caption;
            }
        }

        public string SurveyInstructions
        {
            get
            {
                return Route?.Mission.mission_description;
            }
        }


        public Color ActionColor
        {
            get
            {
                if (Route == null)
                {
                    return ResourcesUtility.GetColorResource("DefaultActionColor", Color.FromHex("#3589F9"));
                }

                return Route.ActionColor;
            }
        }


        /// <summary>
        /// Always false, so this cover screen never counts as an answer in progress.
        /// </summary>
        public override bool HasStartedAnswering
        {
            get
            {
                return false;
            }
        }

        public override void OnAppear()
        {
            ExecuteMethod(nameof(OnAppear), () =>
            {
                base.OnAppear();
                API.SegmentAnalytics.ScreenView("Mission: Cover");
            });
        }
    }
}
