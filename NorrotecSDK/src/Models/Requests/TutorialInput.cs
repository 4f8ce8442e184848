namespace Norrotec.SDK.Models.Requests
{
    /// <summary>
    /// Stand-alone mission input for a tutorial, adding points, the map kind, the action code and
    /// an optional callback action.
    /// </summary>
    public class TutorialInput : MissionStandAloneInput
    {
        /// <summary>
        /// Points tied to completing the tutorial.
        /// </summary>
        public int points { get; set; }
        public TutorialMapKind tutorial_map_kind { get; set; }

        /// <summary>
        /// tutorial forms have action specific code for the tutorial.
        /// </summary>
        public int action_code { get; set; }

        /// <summary>
        /// By default, the user is returned to the survey whenever after acting on a tutorial.
        /// If the action has a callback action, then the next action is given
        /// </summary>
        public string callback_action { get; set; }
    }
}
