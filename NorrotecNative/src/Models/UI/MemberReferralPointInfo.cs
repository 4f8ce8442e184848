/*
 * Point details for one referral: its purpose, its satisfied and rewarded dates, its approval
 * status and its point counts.
 */
using System;
using Norrotec.SDK.Models;

namespace Norrotec.Native.Models.UI
{
    public class MemberReferralPointInfo
    {
        public Guid MemberReferralPointId { get; set; }
        public Guid UserTrackId { get; set; }
        
        public ReferralPointPurpose ReferralPointPurpose { get; set; }
        public DateTime? SatisfiedDate { get; set; }
        public DateTime? RewardedDate { get; set; }
        public ReferralApprovalStatus ReferralApprovalStatus { get; set; }

        /// <summary>
        /// Display strings kept apart from the values they describe. Nothing here derives them from
        /// ReferralApprovalStatus or RewardedDate.
        /// </summary>
        public string ApprovalStatusText { get; set; }

        public int Points { get; set; }
        public int ConsumedPoints { get; set; }

        public string FormattedRewardedDate { get; set; }

        /// <summary>
        /// True only for the approved status; every other status gives false.
        /// </summary>
        public bool HasJoined
        {
            get
            {
                return ReferralApprovalStatus == ReferralApprovalStatus.approved;
            }
        }
    }
}
