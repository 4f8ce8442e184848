/*
 * Wraps a single link_url string, which is null until set.
 */
namespace Norrotec.SDK.Models.Requests
{
    public class SharedLinkInput
    {
        public string link_url { get; set; }
    }
}
