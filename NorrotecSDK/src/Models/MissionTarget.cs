/*
 * Extends a mission target with its query filters kept as a raw JSON string.
 */
using Newtonsoft.Json;

namespace Norrotec.SDK.Models
{
    public class MissionTarget : MissionTargetInfo
    {
        public MissionTarget() : base()
        {
        }
        public virtual string query_filters_json { get; set; }
    }
}
