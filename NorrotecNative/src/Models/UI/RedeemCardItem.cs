/*
 * One reward card: category, reward ID, brand, cost text, points required, photo, disclaimer and
 * value. Only the lock flag, the percentage and the formatted percentage notify through
 * SetProperty; the rest are plain auto-properties.
 */
using System;
using System.Threading.Tasks;
using Norrotec.Native.Core;
using Norrotec.SDK.Models;

namespace Norrotec.Native.Models.UI
{
    public class RedeemCardItem : PropertyClass
    {
        public RedeemCardItem()
        {
        }
        public RewardCategory Kind { get; set; }
        public Guid RewardId { get; set; }
        public string Brand { get; set; }
        public string Cost { get; set; }
        public int PointsRequired { get; set; }
        /// <summary>
        /// Receives the card itself, so one handler can serve many cards.
        /// </summary>
        public Func<RedeemCardItem, Task> OnRewardTapped { get; set; }
        public string Photo { get; set; }
        public string Disclaimer { get; set; }

        private bool _isLockVisible;
        public bool IsLockVisible { 
            get
            {
                return _isLockVisible;
            }
            set
            {
                SetProperty(ref _isLockVisible, value);
            }
        }

		private double _percentageEarned;
		public double PercentageEarned
		{
			get
			{
				return _percentageEarned;
			}
			set
			{
				SetProperty(ref _percentageEarned, value);
			}
		}

		/// <summary>
		/// Set separately from PercentageEarned. Nothing here keeps the two in step.
		/// </summary>
		private string _percentageEarnedFormatted;
		public string PercentageEarnedFormatted
		{
			get
			{
				return _percentageEarnedFormatted;
			}
			set
			{
				SetProperty(ref _percentageEarnedFormatted, value);
			}
		}

        public bool IsSmallCard { get; set; }
		public Decimal RewardValue { get; set; }
        public bool IsCardVisible { get; set; }

    }
}
