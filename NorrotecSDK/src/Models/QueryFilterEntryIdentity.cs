/*
 * Passes verified users, or, with pending_verification set, users who are not verified yet.
 */
namespace Norrotec.SDK.Models
{
    public class QueryFilterEntryIdentity : QueryFilterEntry
    {
        public QueryFilterEntryIdentity() : base(QueryFilterKind.identity)
        { }

        public bool pending_verification { get; set; }

        /// <summary>
        /// Check if it satisfies the filter
        /// </summary>
        /// <returns></returns>
        public override bool Satisfied(Mission mission, UserSnapshot snapshot)
        {
            if (pending_verification)
            {
                // A missing user_info counts as unverified, so it passes this branch and fails the
                // other.
                return snapshot.user_info == null || !snapshot.user_info.is_identity_verified;
            }

            // Both a present user_info and a true is_identity_verified are needed.
            return snapshot.user_info != null && snapshot.user_info.is_identity_verified;
        }

        public override MissionDependency ExtractDependencies()
        {
            // no operation here
            return null;
        }
    }
}
