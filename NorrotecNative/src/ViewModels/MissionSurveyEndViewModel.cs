/*
 * Drives the closing screen of a mission survey. The constructor builds the earned-points line
 * from the application's points differential, and the end command runs the route's completion
 * callback. The action color falls back to a resource when no route is set. It never reports the
 * user as mid-answer, and when the page appears it logs a fixed screen name.
 */
using System;
using System.Threading.Tasks;
using Norrotec.Native.Helpers;
using Norrotec.Native.Models.Api;
using Xamarin.Forms;

namespace Norrotec.Native.ViewModels
{
    public class MissionSurveyEndViewModel : ActionViewModel<ActionRouteInfo>
    {
        private Command _endSurveyCommand;

        public MissionSurveyEndViewModel(INavigation navigation, ActionRouteInfo route)
             : base("MissionSurveyEndViewModel", navigation, route, "Survey End")
        {
            // The text is built once here, so a later change in the differential is not shown; for
            // example, a differential of 25 gives "You've earned 25 points."
            Earned_Points_Text = "You've earned " + API.Application.PeekPointsDifferential().ToString() + " points.";
        }

        public Command EndSurveyCommand
        {
            get
            {
                // Created on first read and cached, so the binding keeps one Command instance.
                return _endSurveyCommand ?? (_endSurveyCommand = new Command(async () => await EndSurvey()));
            }
        }


    public Task EndSurvey()
        {
            return ExecuteMethodAsync(nameof(EndSurvey), async () =>
            {
                await Route.OnCompleteAction?.Invoke(Route);
            });
        }


        public string Earned_Points_Text { get; set; }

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
                API.SegmentAnalytics.ScreenView("Mission: End");
            });
        }
    }
}
