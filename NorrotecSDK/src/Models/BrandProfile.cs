/*
 * Plain container pairing a brand id and a timestamp with a list of BrandProfileAnswer entries; it
 * has no logic.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace Norrotec.SDK.Models
{
    public class BrandProfile
    {
        public Guid brand_id { get; set; }
        public DateTime stamp_utc { get; set; }
        public List<BrandProfileAnswer> brand_profile_answers { get; set; }

        public BrandProfile()
        {
        }
    }
}
