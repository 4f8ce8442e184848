/*
 * Chooses templates for monadic multiple-choice rows, which reuse the ActionGridScaleRow model.
 * Spacer rows get SpacerTemplate and every other row gets RowTemplate.
 */
using Norrotec.Native.Core;
using Norrotec.Native.Elements;
using Norrotec.Native.ViewModels;
using Xamarin.Forms;

namespace Norrotec.Native.Pages.Actions
{
    public class MultipleChoiceOptionMonadicTemplateSelector : BaseDataTemplateSelector
    {
        public DataTemplate HeaderTemplate { get; set; }
        public DataTemplate RowTemplate { get; set; }
        public DataTemplate SpacerTemplate { get; set; }
        public DataTemplate InstructionTemplate { get; set; }

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            // The label passed to the inherited ExecuteFunction is built with nameof, so it stays
            // correct if the class or method is renamed.
            return ExecuteFunction($"{nameof(MultipleChoiceOptionMonadicTemplateSelector)}.{nameof(OnSelectTemplate)}", () =>
            {
                ActionGridScaleRow gridScaleVM = item as ActionGridScaleRow;

                return gridScaleVM.IsSpacer ? SpacerTemplate : RowTemplate;
            });
        }
    }
}
