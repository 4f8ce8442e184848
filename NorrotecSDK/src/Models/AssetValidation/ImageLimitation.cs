/*
 * Holds the preroll image limits in one property, which is null until assigned.
 */
namespace Norrotec.SDK.Models.AssetValidation
{
    public class ImageLimitation
    {
        public ImagePreRollLimitation preroll_limitation { get; set; }
    }
}
