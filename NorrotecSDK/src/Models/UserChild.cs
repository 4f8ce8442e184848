/*
 * Describes a child by a nullable birth year timestamp, a gender and an optional status id.
 */
using System;

namespace Norrotec.SDK.Models
{
    public class UserChild
    {
        public DateTime? birth_year_utc { get; set; }

        public Gender gender { get; set; }

        public Guid? child_status_id { get; set; }
    }
}
