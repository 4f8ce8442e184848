using Xamarin.Forms;

using Norrotec.Native.Elements;
using Norrotec.Native.Models.UI;

namespace Norrotec.Native.Pages.Profile.Fragments
{
    public class ParentDataTemplateSelector : BaseDataTemplateSelector
    {
        /// <summary>
        /// The data template to use for adding new child item templates.
        /// </summary>
        public DataTemplate AddNewChildItemTemplate { get; set; }

        /// <summary>
        /// The data template to use for regular list item templates.
        /// </summary>
        public DataTemplate ChildItemTemplate { get; set; }

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            // The null and false arguments are passed through to ExecuteFunction unchanged.
            return base.ExecuteFunction<DataTemplate>(nameof(OnSelectTemplate), () =>
            {
                // Only ParentChildItem gets the child layout; any other item, including null,
                // falls to the add-new-child layout.
                return (item is ParentChildItem) ? ChildItemTemplate : AddNewChildItemTemplate;
            }, null, false);
        }
    }
}
