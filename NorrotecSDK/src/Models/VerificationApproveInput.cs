/*
 * Input for approving or rejecting a batch of verifications by id.
 */
using System;

namespace Norrotec.SDK.Models
{
    public class VerificationApproveInput
    {
        public Guid[] verification_ids { get; set; }
        public bool approve { get; set; }
    }
}
