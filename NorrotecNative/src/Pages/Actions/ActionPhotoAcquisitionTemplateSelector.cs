/*
 * Picks which of four XAML-assigned templates a photo-acquisition list item is drawn with, based
 * on the item's layout type. Review, Blank and Uploading each map to their own template. Any other
 * layout type, and any item that is not an ActionPhotoAcquisitionDataInfo, falls back to the
 * prompt template.
 */
using Norrotec.Native.Models.UI;
using Xamarin.Forms;

namespace Norrotec.Native.Pages.Actions
{
    public class ActionPhotoAcquisitionTemplateSelector : DataTemplateSelector
    {
        public DataTemplate PhotoPromptTemplate { get; set; }
        public DataTemplate PhotoBlankTemplate { get; set; }
        public DataTemplate PhotoReviewTemplate { get; set; }
        public DataTemplate PhotoUploadingTemplate { get; set; }
        
        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            // The choice runs inside CoreUtility.ExecuteFunction under a label naming this method,
            // and the lambda's result is returned as the template.
            return Core.CoreUtility.ExecuteFunction("ActionPhotoAcquisitionTemplateSelector.OnSelectTemplate", () =>
            {
                if (item is ActionPhotoAcquisitionDataInfo info)
                {
                    if (info.LayoutType == ActionPhotoLayoutType.Review) return PhotoReviewTemplate;
                    if (info.LayoutType == ActionPhotoLayoutType.Blank) return PhotoBlankTemplate;
                    if (info.LayoutType == ActionPhotoLayoutType.Uploading) return PhotoUploadingTemplate;

                    return PhotoPromptTemplate;
                }

                return PhotoPromptTemplate;
            });
        }
    }
}
