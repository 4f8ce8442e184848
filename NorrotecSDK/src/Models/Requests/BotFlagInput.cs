/*
 * Describes a status and attribute change for one user, named by Guid, with status and internal
 * notes, attribute lists to add and remove, and biotic action details. apply_status and
 * user_status are separate, and user_status is nullable.
 */
using System;
using System.Collections.Generic;

namespace Norrotec.SDK.Models.Requests
{
    /// <summary>
    /// One biotic action Guid with its text, used in place of the obsolete parallel id array and
    /// single text on BotFlagInput.
    /// </summary>
    public class BioticActionInfo
    {
        public Guid biotic_action_id { get; set; }
        public string biotic_action_text { get; set; }
    }

    public class BotFlagInput
    {
        public BotFlagInput()
        {
            // Starts empty so items can be added without a null check; the setter can still
            // replace it or set it to null.
            biotic_action_info = new List<BioticActionInfo>();
        }

        public Guid user_id { get; set; }
        public bool apply_status { get; set; }
        public UserStatus? user_status { get; set; }
        public string status_notes { get; set; }
        public string internal_notes { get; set; }

        public string[] attributes_add { get; set; }
        public string[] attributes_remove { get; set; }
        [Obsolete("Use biotic_action_info", false)]
        public Guid[] biotic_action_ids { get; set; }
        [Obsolete("Use biotic_action_info", false)]
        public string biotic_action_text { get; set; }

        public List<BioticActionInfo> biotic_action_info { get; set; }

        public bool called_from_biotic { get; set; }
    }
}
