/*
 * Chooses a template for each InfoCardItem by its ItemType, mapping the three known kinds to the
 * three settable template properties; the lookup runs inside CoreUtility.ExecuteFunction under the
 * name "InfoCardTemplateSelector.OnSelectTemplate".
 */
using Norrotec.Native.Core;
using Xamarin.Forms;
using Norrotec.Native.Models.UI;

namespace Norrotec.Native.Controls.Cards
{
    public class InfoCardTemplateSelector : Norrotec.Native.Elements.BaseDataTemplateSelector
    {
        public DataTemplate TitleTemplate { get; set; }
        public DataTemplate SingleInfoTemplate { get; set; }
        public DataTemplate MultiInfoTemplate { get; set; }

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            return CoreUtility.ExecuteFunction<DataTemplate>("InfoCardTemplateSelector.OnSelectTemplate", delegate
            {
                // Expects every bound item to be an InfoCardItem; the as-cast offers no other
                // fallback.
                var itemKind = (item as InfoCardItem).ItemType;
                switch (itemKind)
                {
                    case InfoItemKind.Title:
                        return TitleTemplate;
                    case InfoItemKind.SingleInfoField:
                        return SingleInfoTemplate;
                    case InfoItemKind.MultiInfoField:
                        return MultiInfoTemplate;
                    default:
                        // Any kind other than the three listed yields a null template.
                        return default(DataTemplate);
                }
            }, null, false);
        }
    }
}
