namespace Norrotec.SDK.Models.AssetValidation
{
    /// <summary>
    /// Size bounds for pre-roll images, in bytes and pixels.
    /// </summary>
    public class ImagePreRollLimitation
    {
        /// <summary>
        /// Checks if the image's file size is correct.
        /// </summary> 
        public int max_filesize_bytes { get; set; }

        /// <summary>
        /// Checks if the image's height is correct.
        /// </summary>
        public int max_height_px { get; set; }

        /// <summary>
        /// Checks if the image's width is correct.
        /// </summary>
        public int max_width_px { get; set; }

        /// <summary>
        /// Checks if the image's min height is correct.
        /// </summary>
        public int min_height_px { get; set; }

        /// <summary>
        /// Checks if the image's min width is correct.
        /// </summary>
        public int min_width_px { get; set; }


    }
}
