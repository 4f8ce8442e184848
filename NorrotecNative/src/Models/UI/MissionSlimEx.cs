/*
 * Extends the SDK mission summary with a monadic variant ID, a started flag and an in-use time. It
 * also derives two flags from the mission and its first action.
 */
using System;
using Norrotec.SDK.Models;

namespace Norrotec.Native.Models.UI
{
    public class MissionSlimEx : MissionSlim
    {
        public MissionSlimEx() : base()
        {
        }

        public Guid? monadic_variant_id { get; set; }
		public bool has_started { get; set; }
        public bool IsMonadicComparisonQuestion => has_monadic && !first_action.has_monadic;
		public bool ShouldShowPrerollForAction
		{
			get
			{
                // When both the mission and its first action are monadic, preroll shows unless
                // passive preroll is enabled. In every other case preroll shows when preroll_kind
                // is not none.
                if (has_monadic && !IsMonadicComparisonQuestion)
                {
                    return !first_action.passive_preroll_enabled;
                }

                return first_action.preroll_kind != PreRollKind.none;
			}
		}

        public DateTimeOffset? in_use { get; set; }


     }
}
