/*
 * Describes a video by type, context, id, URLs, title and thumbnail, all as strings; videoDuration
 * is a nullable decimal that stays null unless set.
 */
namespace Norrotec.SDK.Models.Requests
{
    public class WochitRequestInput
    {
        public string type { get; set; }
        public string videoContext { get; set; }
        public string wochitVideoId { get; set; }
        public string thumbnailUrl { get; set; }
        public string videoUrl { get; set; }
        public string title { get; set; }
        public string thumbnail { get; set; }
        public decimal? videoDuration { get; set; }
    }
}
