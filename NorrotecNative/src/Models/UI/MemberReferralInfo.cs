/*
 * One referral made by a member. It holds the referral, incentive user, referee and user IDs and
 * the referee's name and email. Only DetailInfo notifies on change; the rest are plain
 * auto-properties.
 */
using System;
using Norrotec.Native.Core;

namespace Norrotec.Native.Models.UI
{
    public class MemberReferralInfo : PropertyClass
    {
        public Guid MemberReferralId { get; set; }
        public Guid IncentiveProgramUserId { get; set; }
        /// <summary>
        /// Nullable, so a referral does not have to be tied to an invitation.
        /// </summary>
        public Guid? IncentiveProgramInvitationId { get; set; }
        public Guid UserIdReferee { get; set; }
        
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Email { get; set; }
        public Guid UserId { get; set; }

        private MemberReferralPointInfo _detailInfo;
        public MemberReferralPointInfo DetailInfo
        {
            get
            {
                return _detailInfo;
            }
            set
            {
                SetProperty(ref _detailInfo, value);
            }
        }
    }
}
