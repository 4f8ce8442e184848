namespace Norrotec.SDK.Models.Requests
{
    /// <summary>
    /// An uploaded file that also carries the display text and the raw value from the computer
    /// vision result.
    /// </summary>
    public class UploadedPhoto : UploadedFile
    {
        /// <summary>
        /// A friendly response to display to users
        /// </summary>
        public string response_display { get; set; }

        /// <summary>
        /// The response provided by our computer vision tool
        /// </summary>
        public string response_value { get; set; }
    }
}
