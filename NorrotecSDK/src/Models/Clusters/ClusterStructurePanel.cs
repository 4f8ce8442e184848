using System;

namespace Norrotec.SDK.Models.Clusters
{
    /// <summary>
    /// This information is needed to configure a cluster specifific to a research panel survey.
    /// </summary>
    public class ClusterStructurePanel
    {
        /// <summary>
        /// Determines if users should be auto-verified (assuming no quota or age collection activities are needed for verification) upon participation until a certain number of participants have been verified. This option is only configurable for Panel type campaigns.
        /// </summary>
        public Boolean auto_verify_users { get; set; }

        /// <summary>
        /// Defines whether email notifications notifying the client that the campaign is complete should be sent. This option is only configurable for Panel type campaigns.
        /// </summary>
        public Boolean email_notifications { get; set; }

        /// <summary>
        /// If true, users will not participate until proper Verification has occurred. This option is only configurable for Panel type campaigns.
        /// </summary>
        public Boolean onboarding_required { get; set; }

        /// <summary>
        /// This will only direct to users that were specifically selected in order to do this mission.
        /// </summary>
        public Boolean direct_target_only { get; set; }       
    }
}
