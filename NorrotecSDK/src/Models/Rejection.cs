using System;

namespace Norrotec.SDK.Models
{
    /// <summary>
    /// Screening state for a panelist: the targets checked and how far qualification got.
    /// </summary>
    public class Rejection
    {
        public RejectionTarget[] rejection_targets { get; set; }

        /** recording the step that last evaluated the r3 survey, and how far down the path were we */
        public Guid? last_qualifier_step_id { get; set; }

        /** if a panelist is qualifying on this pathway */
        public bool is_qualifying { get; set; }
    }
}
