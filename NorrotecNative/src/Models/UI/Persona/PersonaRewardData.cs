/*
 * Bindable description of one reward: its name, its image, the tap count it needs and whether it
 * is available; each setter passes through SetProperty from PropertyClass, and PersonaUserData
 * keeps a list of these.
 */
using Norrotec.Native.Core;

namespace Norrotec.Native.Models.UI.Persona
{
    public class PersonaRewardData : PropertyClass
    {
        string _rewardName;
        string _rewardImage;
        int _totalTapsNeeded;
        bool _isAvailable;
        public PersonaRewardData()
        {
        }

        public string RewardName
        {
            get { return _rewardName; }
            set { SetProperty(ref _rewardName, value); }
        }

        public string RewardImage
        {
            get { return _rewardImage; }
            set { SetProperty(ref _rewardImage, value); }
        }

        /// <summary>
        /// The value is stored as given; no check stops zero or negative values.
        /// </summary>
        public int TotalTapsNeeded
        {
            get { return _totalTapsNeeded; }
            set { SetProperty(ref _totalTapsNeeded, value); }
        }

        public bool IsAvailable
        {
            get { return _isAvailable; }
            set { SetProperty(ref _isAvailable, value); }
        }
    }
}
