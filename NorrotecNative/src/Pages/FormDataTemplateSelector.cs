/*
 * Picks the row template for a form list by reading the EditorItem's kind and returning the
 * matching template property, with the lookup run through CoreUtility.ExecuteFunction.
 */
using Xamarin.Forms;
using Norrotec.Native.Models;
using Norrotec.Native.Core;

namespace Norrotec.Native.Pages
{
    /// <summary>
    /// Simple dataTemplate selector based on the editor item kind.
    /// </summary>
    public class FormDataTemplateSelector : DataTemplateSelector
    {
        #region Public Properties
        /// <summary>
        /// Each template is assigned from outside the class, and one left unset makes items of its
        /// kind get a null template.
        /// </summary>
        public DataTemplate EntryTemplate { get; set; }
        public DataTemplate DateTemplate { get; set; }
        public DataTemplate DropDownTemplate { get; set; }
        public DataTemplate FormHeaderTemplate { get; set; }
        public DataTemplate FormTextTemplate { get; set; }
        public DataTemplate FormImagePickerTemplate { get; set; }
        public DataTemplate FormButtonTemplate { get; set; }
        public DataTemplate FormSwitchTemplate { get; set; }
        public DataTemplate FormSingleChoiceTemplate { get; set; }
        #endregion

        #region Constructor + Overrides
        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            return CoreUtility.ExecuteFunction<DataTemplate>("FormDataTemplateSelector.OnSelectTemplate", ()=>
            {
                // The 'as' cast yields null for any item that is not an EditorItem, so reading
                // ItemType then throws inside the delegate rather than reaching the default case.
                switch ((item as EditorItem).ItemType)
                {
                    case EditorItemKind.EntryField:
                        return EntryTemplate;
                    case EditorItemKind.Header:
                        return FormHeaderTemplate;
                    case EditorItemKind.Text:
                        return FormTextTemplate;
                    case EditorItemKind.ImageSelector:
                        return FormImagePickerTemplate;
                    case EditorItemKind.Button:
                        return FormButtonTemplate;
                    case EditorItemKind.Switch:
                        return FormSwitchTemplate;
                    case EditorItemKind.SingleChoice:
                        return FormSingleChoiceTemplate;
                    // Two kinds map to templates with different names: DatePicker uses
                    // DateTemplate and ListPicker uses DropDownTemplate.
                    case EditorItemKind.DatePicker:
                        return DateTemplate;
                    case EditorItemKind.ListPicker:
                        return DropDownTemplate;
                    // Any other EditorItemKind value gets a null template.
                    default:
                        return null;
                }
            }, null, false);
        }
        #endregion
    }
}
