/*
 * Mission points update input whose adjusted points, multiplier and special tile id are each
 * nullable.
 */
using System;

namespace Norrotec.SDK.Models.Requests
{
    public class MissionAdjustedPointsUpdateInput
    {
        public int? adjusted_points { get; set; }

        public int? points_multiplier { get; set; }

        public Guid? special_tile_id { get; set; }
    }
}
