/*
 * One section of the redeem screen. It holds a kind, reward cards or a learn card, title, details
 * and see-all texts, merchant disclaimer texts, an empty flag, a redeem view model and two async
 * tap handlers. Every stored value except the two handlers goes through SetProperty, so a bound
 * view can follow when any of them is replaced.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Threading.Tasks;
using Norrotec.Native.Core;
using Norrotec.SDK.Models;
using Norrotec.Native.ViewModels;

namespace Norrotec.Native.Models.UI
{
    public class RedeemFragmentItem : PropertyClass
    {
        public RedeemFragmentItem()
        {
        }

        private RedeemFragmentKind _kind;
        public RedeemFragmentKind Kind 
        {
            get
            {
                return _kind;
            }
            set
            {
                SetProperty(ref _kind, value);
            }
        }

        /// <summary>
        /// Replacing the collection goes through SetProperty. Adding to or removing from the
        /// current collection is reported by ObservableCollection's own events instead.
        /// </summary>
        private ObservableCollection<RedeemCardItem> _redeemCardItems;
        public ObservableCollection<RedeemCardItem> RedeemCardItems
        {
            get
            {
                return _redeemCardItems;
            }
            set
            {
                SetProperty(ref _redeemCardItems, value);
            }
        }

        private LearnCardItem _learnCardItem;
        public LearnCardItem LearnCardItem
        {
            get
            {
                return _learnCardItem;
            }
            set
            {
                SetProperty(ref _learnCardItem, value);
            }
        }

        private string _title;
        public string Title 
        {
            get
            {
                return _title;
            }
            set
            {
                SetProperty(ref _title, value);
            }
        }
        private string _details;
        public string Details
        {
            get
            {
                return _details;
            }
            set
            {
                SetProperty(ref _details, value);
            }
        }
        private string _seeAll;
        public string SeeAll
        {
            get
            {
                return _seeAll;
            }
            set
            {
                SetProperty(ref _seeAll, value);
            }
        }

        /// <summary>
        /// Takes the reward category to list in full and returns a Task, so the caller can await
        /// it.
        /// </summary>
        public Func<RewardCategory, Task> OnSeeAllTapped { get; set; }
        /// <summary>
        /// Receives this fragment, so the handler can read its kind and cards.
        /// </summary>
        public Func<RedeemFragmentItem, Task> OnRewardStatusTapped { get; set; }

        private string _merchantDisclaimerH1;
        public string MerchantDisclaimerH1
        {
            get
            {
                return _merchantDisclaimerH1;
            }
            set
            {
                SetProperty(ref _merchantDisclaimerH1, value);
            }
        }
        private string _merchantDisclaimerP1;
        public string MerchantDisclaimerP1
        {
            get
            {
                return _merchantDisclaimerP1;
            }
            set
            {
                SetProperty(ref _merchantDisclaimerP1, value);
            }
        }
        /// <summary>
        /// A List&lt;string&gt; raises no change events, so edits to the current list go
        /// unreported. Assign a new list instead.
        /// </summary>
        private List<string> _disclaimers;
        public List<string> Disclaimers
        {
            get
            {
                return _disclaimers;
            }
            set
            {
                SetProperty(ref _disclaimers, value);
            }
        }

        private RedeemViewModel _redeemViewModel;
        public RedeemViewModel RedeemViewModel
        {
            get
            {
                return _redeemViewModel;
            }
            set
            {
                SetProperty(ref _redeemViewModel, value);
            }
        }

        /// <summary>
        /// Stored rather than computed from RedeemCardItems, so it has to be set whenever the cards
        /// change.
        /// </summary>
        private bool _isEmpty;
        public bool IsEmpty
        {
            get
            {
                return _isEmpty;
            }
            set
            {
                SetProperty(ref _isEmpty, value);
            }
        }
    }
}
