/*
 * Picks a display template for each preroll item by its view type. Image viewer and web viewer
 * items get their own templates. Splash items, unlisted types and objects that are not
 * PrerollDataInfo all get the splash template. Each template is null until assigned.
 */
using Norrotec.Native.Core;

using Norrotec.Native.Models.UI;

using Xamarin.Forms;

namespace Norrotec.Native.Pages
{
    public class PrerollDataTemplateSelector : DataTemplateSelector
    {
        public DataTemplate SplashItemTemplate { get; set; }
        public DataTemplate WebFragmentItemTemplate { get; set; }
        public DataTemplate ImageViewerFragmentItemTemplate { get; set; }

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
		{
			return CoreUtility.ExecuteFunction("PrerollDataTemplateSelector.OnSelectTemplate", () =>
			{
				if (item is PrerollDataInfo prerollData)
				{
                    switch (prerollData.PrerollDataType)
                    {
                        case PrerollViewType.ImageViewer:
                            return ImageViewerFragmentItemTemplate;
                        case PrerollViewType.WebViewer:
                            return WebFragmentItemTemplate;
                        case PrerollViewType.Splash:
                        // Sharing the default branch with Splash means any new view type shows as
                        // a splash.
                        default:
                            return SplashItemTemplate;
                    }
				}
				// Reached for null or any non-PrerollDataInfo item.
				return SplashItemTemplate;
			});
        }
    }
}
