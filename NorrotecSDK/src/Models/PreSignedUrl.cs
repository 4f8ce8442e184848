/*
 * Plain data holder for a URL, its signed form, an id and MIME type.
 */
namespace Norrotec.SDK.Models
{
    public class PreSignedUrl
    {
        public string id { get; set; }

        public string url { get; set; }

        public string signed_url { get; set; }

        public string mime_type { get; set; }
    }
}
