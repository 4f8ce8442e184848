/*
 * A see-all section with a kind, a header text and a decimal header value, plus up to two reward
 * cards. None of it notifies on change.
 */
using Norrotec.Native.Core;
using Norrotec.SDK.Models;

namespace Norrotec.Native.Models.UI
{
    public class SeeAllFragmentItem : PropertyClass
    {
        public SeeAllFragmentItem()
        {
        }

        public SeeAllFragmentKind Kind { get; set; }
        public string HeaderText { get; set; }
        public decimal HeaderValue { get; set; }
        public RedeemCardItem RewardOne { get; set; }
        public RedeemCardItem RewardTwo { get; set; }
    }
}
