/*
 * Carries the new UTC auto-complete time for a mission's reviewable period.
 */
using System;

namespace Norrotec.SDK.Models.Requests
{
    public class MissionUpdateReviewablePeriodInput
    {
        public DateTime updated_auto_complete_utc { get; set; }
    }
}
