/*
 * Wraps the image limits in one property, which stays null unless set.
 */
namespace Norrotec.SDK.Models.AssetValidation
{
    public class AssetLimitation
    {
        public ImageLimitation image_limitation { get; set; }
    }
}
