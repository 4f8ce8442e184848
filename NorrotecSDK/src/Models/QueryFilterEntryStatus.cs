/*
 * Admits a user whose user_info status equals the status given at construction, and fails when the
 * snapshot has no user_info; it is registered under the custom filter kind and reports no mission
 * dependencies.
 */
using Norrotec.SDK.Models;
using Norrotec.SDK.Models.Interfaces;

namespace Norrotec.SDK.Models
{
    /// <summary>
    /// This represents a filter based on user status.
    /// </summary>
    public class QueryFilterEntryStatus : QueryFilterEntry
    {
        public QueryFilterEntryStatus(UserStatus status) : base(QueryFilterKind.custom)
        {
            Status = status;
        }

        public UserStatus Status { get; set; }

        public override bool Satisfied(Mission mission, UserSnapshot snapshot)
        {
            if (snapshot.user_info == null)
            {
                return false;
            }
            return snapshot.user_info.status == this.Status;
        }

        public override MissionDependency ExtractDependencies()
        {
            return null;
        }
    }
}
