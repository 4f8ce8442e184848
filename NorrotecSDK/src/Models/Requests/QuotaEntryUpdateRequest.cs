/*
 * Carries new target percentages for entries of one quota, where each QuotaEntryUpdate pairs an
 * entry Guid with a decimal percentage.
 */
using System;

namespace Norrotec.SDK.Models.Requests
{
    public class QuotaEntryUpdate
    {
        public Guid quota_entry_id { get; set; }
        public decimal target_percentage { get; set; }
    }

    public class QuotaEntryUpdateRequest
    {
        public Guid quota_id { get; set; }
        public QuotaEntryUpdate[] quota_entry_updates { get; set; }
    }
}
