/*
 * Chooses the template for each item in the see-all list by its kind. Gift, subscription and
 * charity items share the redeem card template, while header items and any other kind get the
 * header template.
 */
using Norrotec.Native.Core;
using Norrotec.Native.Models.UI;
using Xamarin.Forms;

namespace Norrotec.Native.Pages.Redeem
{
    public class SeeAllTemplateSelector : DataTemplateSelector
    {
        public DataTemplate HeaderTemplate { get; set; }
        public DataTemplate RedeemCardsTemplate { get; set; }

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            return CoreUtility.ExecuteFunction("SeeAllTemplateSelector.OnSelectTemplate", () =>
            {
                // The cast assumes every item is a SeeAllFragmentItem, so an item of any other
                // type fails here.
                var f = (SeeAllFragmentItem)item;
                switch (f.Kind)
                {
                    case SeeAllFragmentKind.gift:
                        return RedeemCardsTemplate;
                    case SeeAllFragmentKind.subscription:
                        return RedeemCardsTemplate;
                    case SeeAllFragmentKind.charity:
                        return RedeemCardsTemplate;
                    case SeeAllFragmentKind.header:
                        return HeaderTemplate;
                    // Kinds not listed above fall back to the header template rather than a card.
                    default:
                        return HeaderTemplate;
                }
            }, null, false);
        }
    }
}
