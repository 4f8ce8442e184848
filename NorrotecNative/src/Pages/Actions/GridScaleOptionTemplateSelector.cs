/*
 * Chooses a template for each grid-scale row from flags on its ActionGridScaleRow. Header, spacer
 * and instruction rows get their own templates, and all others get the row template.
 */
using Xamarin.Forms;
using Norrotec.Native.ViewModels;

namespace Norrotec.Native.Pages.Actions
{
    public class GridScaleOptionTemplateSelector : DataTemplateSelector
    {
        public DataTemplate HeaderTemplate { get; set; }
        public DataTemplate RowTemplate { get; set; }
        public DataTemplate SpacerTemplate { get; set; }
        public DataTemplate InstructionTemplate { get; set; }

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            return Core.CoreUtility.ExecuteFunction("GridScaleOptionTemplateSelector.OnSelectTemplate", () =>
            {
                ActionGridScaleRow gridScaleVM = item as ActionGridScaleRow;

                // The first true flag wins. With none set, a plain answer row uses RowTemplate.
                if (gridScaleVM.IsHeader) return HeaderTemplate;
                if (gridScaleVM.IsSpacer) return SpacerTemplate;
                if (gridScaleVM.IsInstruction) return InstructionTemplate;

                return RowTemplate;
            });
        }
    }
}
