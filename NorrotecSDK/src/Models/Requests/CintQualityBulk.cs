/*
 * Names one mission by Guid and a list of user Guids, which is null until set.
 */
using System;
using System.Collections.Generic;

namespace Norrotec.SDK.Models.Requests
{
    public class CintQualityBulk
    {
        public Guid mission_id { get; set; }
        public List<Guid> user_ids { get; set; }
    }
}
