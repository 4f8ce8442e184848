/*
 * Picks the data template for each to-do list entry from its Kind, using three templates assigned
 * from outside. The choice runs inside CoreUtility.ExecuteFunction with a label, null and false.
 */
using Norrotec.Native.Core;
using Norrotec.Native.Models;
using Norrotec.Native.Models.UI;
using Xamarin.Forms;

namespace Norrotec.Native.Pages.Fragments.Dashboard
{
    public class ToDoTemplateSelector : DataTemplateSelector
    {
        /// <summary>
        /// These templates stay null until assigned, and a null one is returned as is.
        /// </summary>
        public DataTemplate CellFragmentItemTemplate { get; set; }
        public DataTemplate HeaderFragmentItemTemplate { get; set; }
        public DataTemplate GetVerifiedFragmentItemTemplate { get; set; }
        

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            return CoreUtility.ExecuteFunction<DataTemplate>("ToDoTemplateSelector.OnSelectTemplate", () => {
                switch(((ToDoItem)item).Kind)
                {
                    case ToDoPageKind.CellFragment:
                        return this.CellFragmentItemTemplate;
                    case ToDoPageKind.InProgressHeader:
                        return this.HeaderFragmentItemTemplate;
                    case ToDoPageKind.GetVerified:
                        return this.GetVerifiedFragmentItemTemplate;
                    // Any unlisted Kind falls back to the cell template, the same as CellFragment.
                    default:
                        return this.CellFragmentItemTemplate;
                }
            }, null, false);
        }
    }
}
