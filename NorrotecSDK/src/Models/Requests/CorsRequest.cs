/*
 * Two string arrays of entries to add and to remove, plus a reboot flag.
 */
namespace Norrotec.SDK.Models.Requests
{
    public class CorsRequest
    {
        public bool reboot { get; set; }
        public string[] add { get; set; }
        public string[] remove { get; set; }
    }
}
