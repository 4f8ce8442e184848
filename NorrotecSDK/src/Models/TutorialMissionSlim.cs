/*
 * Gives MissionSlim the same transient tutorial map kind, action code and callback action fields.
 */
using System;

namespace Norrotec.SDK.Models
{
    public class TutorialMissionSlim : MissionSlim
    {
        //Transient fields
        public TutorialMapKind tutorial_map_kind { get; set; }
        public Int32 action_code { get; set; }
        public String callback_action { get; set; }

    }
}
