/*
 * Chooses how each multiple-choice option is drawn from its ActionMultipleChoiceOptionItem.
 * Spacers, the option marked is_other, options with a photo and plain text options each get a
 * different template.
 */
using System;
using Norrotec.Native.Core;
using Norrotec.Native.Elements;
using Norrotec.Native.ViewModels;
using Xamarin.Forms;

namespace Norrotec.Native.Pages.Actions
{
    public class MultipleChoiceOptionTemplateSelector : BaseDataTemplateSelector
    {
        public DataTemplate HeaderTemplate { get; set; }
        public DataTemplate OtherTemplate { get; set; }
        public DataTemplate StandardTemplate { get; set; }
        public DataTemplate PromptTemplate { get; set; }
        public DataTemplate SpacerTemplate { get; set; }
        public DataTemplate ImageTemplate { get; set; }

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            return ExecuteFunction($"{nameof(MultipleChoiceOptionTemplateSelector)}.{nameof(OnSelectTemplate)}", () =>
            {
                
                ActionMultipleChoiceOptionItem multipleChoiceVM = item as ActionMultipleChoiceOptionItem;

                // Order matters. The spacer check comes first, and an "other" option keeps
                // OtherTemplate even if it has a photo, so ImageTemplate is used only for a
                // regular option whose PhotoSource is non-empty.
                if (multipleChoiceVM.IsSpacer) return SpacerTemplate;
                if (multipleChoiceVM.Option.is_other) return OtherTemplate;
                // IsNullOrEmpty treats both a null and an empty PhotoSource as no photo, so those
                // options get StandardTemplate.
                if (!String.IsNullOrEmpty(multipleChoiceVM.PhotoSource)) return ImageTemplate;

                return StandardTemplate;
            });
        }
    }
}
