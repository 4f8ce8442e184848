/*
 * Extends a mission shape with its percentages kept as a raw JSON string.
 */
using Newtonsoft.Json;

namespace Norrotec.SDK.Models
{
    public class MissionShape : MissionShapeInfo
    {
        public MissionShape() : base()
        {
        }
        public virtual string percentages_json { get; set; }
    }
}
