/*
 * Nullable respondent and request limits for a mission backfill update.
 */
namespace Norrotec.SDK.Models.Requests
{
    public class MissionBackfillLimitUpdateInput
    {
        public int? respondent_limit { get; set; }

        public int? request_limit { get; set; }
    }
}
