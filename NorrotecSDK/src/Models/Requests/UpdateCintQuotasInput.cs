namespace Norrotec.SDK.Models.Requests
{
    /// <summary>
    /// Replaces the Cint quotas for an action with these groups and a total respondent count.
    /// </summary>
    public class UpdateCintQuotasInput
    {
        /// <summary>
        /// A count of the total respondents that is completing this survey.
        /// </summary>
        public int total_respondents { get; set; }

        /// <summary>
        /// All quotas that are needed for this action.
        /// </summary>
        public CintQuotaGroup[] quota_groups { get; set; }
    }
}
