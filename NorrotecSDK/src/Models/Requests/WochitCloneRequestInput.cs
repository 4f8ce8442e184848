/*
 * Holds an id and a video context, both as strings with camelCase names.
 */
namespace Norrotec.SDK.Models.Requests
{
    public class WochitCloneRequestInput
    {
        public string id { get; set; }
        public string videoContext { get; set; }
    }
}
