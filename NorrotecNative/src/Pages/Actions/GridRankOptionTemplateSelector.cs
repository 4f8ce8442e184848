/*
 * Chooses a template for each row of a grid-rank list from flags on its ActionGridRankItem.
 * Header, spacer, instruction and divider rows each get their own layout, and all other items use
 * the row template.
 */
using Xamarin.Forms;
using Norrotec.Native.ViewModels;

namespace Norrotec.Native.Pages.Actions
{
    public class GridRankOptionTemplateSelector : DataTemplateSelector
    {
        public DataTemplate HeaderTemplate { get; set; }
        public DataTemplate RowTemplate { get; set; }
        public DataTemplate SpacerTemplate { get; set; }
        public DataTemplate InstructionTemplate { get; set; }
        public DataTemplate DividerTemplate { get; set; }

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            return Core.CoreUtility.ExecuteFunction("GridRankOptionTemplateSelector.OnSelectTemplate", () =>
            {
                ActionGridRankItem itemVM = item as ActionGridRankItem;

                // The flags are tested in this order and the first true one wins, so an item
                // flagged as both header and spacer gets the header template.
                if (itemVM.IsHeader) return HeaderTemplate;
                if (itemVM.IsSpacer) return SpacerTemplate;
                if (itemVM.IsInstruction) return InstructionTemplate;
                if (itemVM.IsDivider) return DividerTemplate;

                return RowTemplate;
            });
        }
    }
}
