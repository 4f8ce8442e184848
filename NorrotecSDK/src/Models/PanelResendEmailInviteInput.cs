using System;

namespace Norrotec.SDK.Models
{
    /// <summary>
    /// Input for resending invitation e-mails
    /// </summary>
    public class PanelResendEmailInviteInput
    {
        /// <summary>
        /// One entry for each invite to resend.
        /// </summary>
        public Guid[] brand_cluster_invite_ids { get; set; }
    }
}
