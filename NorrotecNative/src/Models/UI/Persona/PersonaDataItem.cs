/*
 * A tappable persona item that counts taps toward a reward. It holds the current and required tap
 * counts, display texts, an image source and an unlocked flag, and it can carry an OnItemTap
 * action. IsComplete is derived from the two counts, and every stored value notifies through
 * SetProperty.
 */
using System;
using Norrotec.Native.Core;
using Norrotec.Native.ViewModels;
using Xamarin.Forms;

namespace Norrotec.Native.Models.UI.Persona
{
    public class PersonaDataItem : PropertyClass
    {
        public PersonaDataItem() : base()
        {
        }

        public Action OnItemTap { get; set; }

        private int _currentTapsCount;
        public int CurrentTapsCount
        {
            get { return _currentTapsCount; }
            set { SetProperty(ref _currentTapsCount, value); }
        }

        private int _totalTapsForReward;
        public int TotalTapsForReward
        {
            get { return _totalTapsForReward; }
            set { SetProperty(ref _totalTapsForReward, value); }
        }

        private string _itemText;
        public string ItemText
        {
            get { return _itemText; }
            set { SetProperty(ref _itemText, value); }
        }

        private string _imageSource;
        public string ImageSource
        {
            get { return _imageSource; }
            set { SetProperty(ref _imageSource, value); }
        }

        private bool _isUnlocked;
        public bool IsUnlocked
        {
            get { return _isUnlocked; }
            set { SetProperty(ref _isUnlocked, value); }
        }

        /// <summary>
        /// These texts are set separately from the counts. Nothing here rebuilds them when the
        /// counts change.
        /// </summary>
        private string _totalTapsNeededText;
        public string TotalTapsNeededText
        {
            get { return _totalTapsNeededText; }
            set { SetProperty(ref _totalTapsNeededText, value); }
        }

        private string _tapsRemainingText;
        public string TapsRemainingText
        {
            get { return _tapsRemainingText; }
            set { SetProperty(ref _tapsRemainingText, value); }
        }

        /// <summary>
        /// Has no backing field, so it is computed on every read, and no change is raised for it
        /// here. For example, 3 of 5 taps gives false, 5 of 5 gives true, and a total of 0 gives
        /// true from the start.
        /// </summary>
        public bool IsComplete
        {
            get
            {
                return CurrentTapsCount >= TotalTapsForReward;
            }
        }
    }
}
