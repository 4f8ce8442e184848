/*
 * Extends Mission with transient tutorial map kind, action code and callback action values.
 */
using System;

namespace Norrotec.SDK.Models
{
    public class TutorialMission : Mission
    {
        //Transient fields
        public TutorialMapKind tutorial_map_kind { get; set; }
        public Int32 action_code { get; set; }
        public String callback_action { get; set; }
    }
}
