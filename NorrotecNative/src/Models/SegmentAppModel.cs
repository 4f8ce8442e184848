/*
 * Carries an application's name, version and build, which Newtonsoft.Json writes under the
 * lowercase keys name, version and build.
 */
using Newtonsoft.Json;

namespace Norrotec.Native.Models
{
    [JsonObject("app")]
    public class SegmentAppModel
    {
        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("version")]
        public string Version { get; set; }

        [JsonProperty("build")]
        public string Build { get; set; }
    }
}
