/*
 * Bindable snapshot of one user's rewards state: the reward type, id, whether gamified rewards are
 * on, points and gift-card figures, login streaks, tap counters and the list of rewards. Every
 * setter passes through SetProperty from PropertyClass, and PersonaRedeemFragmentItem carries one
 * instance in PersonaData. No field is derived from another here.
 */
using System.Collections.Generic;
using Norrotec.Native.Core;

namespace Norrotec.Native.Models.UI.Persona
{
    public class PersonaUserData : PropertyClass
    {
        RewardsType _rewardsType;
        string _userID;
        bool _isGamifiedRewardsEnabled;
        int _pointsAvailable;
        /// <summary>
        /// Nullable, so a missing amount stays distinct from zero redeemed.
        /// </summary>
        int? _giftCardsRedeemedAmount;
        /// <summary>
        /// Streak values are stored as given; nothing here keeps LongestLoginStreak at or above
        /// CurrentLoginStreak.
        /// </summary>
        int _longestLoginStreak;
        int _currentLoginStreak;
        int _totalTaps;
        int _pointsUntilGiftCardReward;
        /// <summary>
        /// Nothing recomputes this from TotalTaps or RewardData.
        /// </summary>
        int _tapsUntilNextReward;
        List<PersonaRewardData> _rewardData;

        public PersonaUserData()
        {
        }

        public RewardsType RewardsType
        {
            get { return _rewardsType; }
            set { SetProperty(ref _rewardsType, value); }
        }

        public string UserID
        {
            get { return _userID; }
            set { SetProperty(ref _userID, value); }
        }

        public bool IsGamifiedRewardsEnabled
        {
            get { return _isGamifiedRewardsEnabled; }
            set { SetProperty(ref _isGamifiedRewardsEnabled, value); }
        }

        public int PointsAvailable
        {
            get { return _pointsAvailable; }
            set { SetProperty(ref _pointsAvailable, value); }
        }

        public int? GiftCardsRedeemedAmount
        {
            get { return _giftCardsRedeemedAmount; }
            set { SetProperty(ref _giftCardsRedeemedAmount, value); }
        }

        public int LongestLoginStreak
        {
            get { return _longestLoginStreak; }
            set { SetProperty(ref _longestLoginStreak, value); }
        }

        public int CurrentLoginStreak
        {
            get { return _currentLoginStreak; }
            set { SetProperty(ref _currentLoginStreak, value); }
        }

        public int TotalTaps
        {
            get { return _totalTaps; }
            set { SetProperty(ref _totalTaps, value); }
        }

        public int PointsUntilGiftCardReward
        {
            get { return _pointsUntilGiftCardReward; }
            set { SetProperty(ref _pointsUntilGiftCardReward, value); }
        }

        public int TapsUntilNextReward
        {
            get { return _tapsUntilNextReward; }
            set { SetProperty(ref _tapsUntilNextReward, value); }
        }

        public List<PersonaRewardData> RewardData
        {
            get { return _rewardData; }
            // Only replacing the list passes through SetProperty; adding to or removing from the
            // existing list does not.
            set { SetProperty(ref _rewardData, value); }
        }
    }
}
