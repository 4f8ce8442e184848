/*
 * Admits a user only when their user id appears among the listed lookup pairs, comparing the two
 * ids as lower-cased strings.
 */
using System;

namespace Norrotec.SDK.Models
{
    /// <summary>
    /// This represents a filter based on user GUIDs.
    /// </summary>
    public class QueryFilterEntryParticipant : QueryFilterEntry
    {
        public QueryFilterEntryParticipant() : base(QueryFilterKind.participant)
        {
        }

        public LookupPair[] values { get; set; }

        public override bool Satisfied(Mission mission, UserSnapshot snapshot)
        {
            // A null list admits nobody, and so does an empty one, since the loop then finds no
            // match.
            if (values == null)
            {
                return false;
            }

            foreach (LookupPair pair in values)
            {
                if (snapshot.user_id.ToString().ToLower() == pair.id.ToString().ToLower())
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// This filter reports no mission dependencies.
        /// </summary>
        public override MissionDependency ExtractDependencies()
        {
            return null;
        }
    }
}
