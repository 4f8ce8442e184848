/*
 * Passes a user when any of their attribution ids equals an id in values, or, with is_exclude set,
 * when none does. A null values array or a null attribution list fails the filter in both modes,
 * and the filter reports no mission dependencies.
 */
using System;
using Newtonsoft.Json;

namespace Norrotec.SDK.Models
{
    public class QueryFilterEntryAttribution : QueryFilterEntry
    {
        public QueryFilterEntryAttribution() : base(QueryFilterKind.attribution)
        {

        }

        /// <summary>
        /// is the filter reverse the effects
        /// </summary>
        public bool is_exclude { get; set; }

        public LookupPair[] values { get; set; }

        /// <summary>
        /// Check if it satisfies the filter
        /// </summary>
        /// <returns></returns>
        public override bool Satisfied(Mission mission, UserSnapshot snapshot)
        {
            if (values == null)
            {
                return false;
            }

#pragma warning disable CS0618 // Type or member is obsolete
            if (snapshot.user_attribution_ids == null)
            {
                return false;
            }
#pragma warning restore CS0618 // Type or member is obsolete

            // Set once any pair matches and never cleared; for example, values {A, B} and user ids
            // {B} give true.
            bool any_match = false;
            foreach (var item in values)
            {
                foreach (var id in snapshot.user_attribution_ids)
                {
                    // Both ids are compared as lowercased strings, so text casing plays no part.
                    if (id.ToString().ToLower() == item.id.ToString().ToLower())
                    {
                        any_match = true;
                    }
                }
            }

            if (is_exclude)
            {
                if (any_match)
                {
                    return false;
                }
                return true;
            }

            return any_match;
        }

        public override MissionDependency ExtractDependencies()
        {
            return null;
        }
    }
}
