/*
 * Evaluates a tree of answer filters against a user's action answers: each node holds its own
 * filters and child groups, and flags decide whether each set is combined by AND or OR. Matches
 * recurses into child groups, and the static MatchesGroups applies the same combining to a
 * top-level list. The answers arrive as a dictionary of GUID lists keyed by GUID plus an array of
 * response snapshots, and both are passed unchanged down to QueryFilterEntryAnswer.Matches.
 */
using System;
using System.Collections.Generic;

namespace Norrotec.SDK.Models
{
    public class RejectionTargetGroup
    {
        public bool filters_is_or { get; set; }
        public QueryFilterEntryAnswer[] filters { get; set; }
        public bool groups_is_or { get; set; }
        public Guid? group_id { get; set; }
        public List<RejectionTargetGroup> groups { get; set; }

        /// <summary>
        /// The first group's groups_is_or decides OR or AND for the whole list. A null or empty
        /// list returns false.
        /// </summary>
        public static bool MatchesGroups(List<RejectionTargetGroup> groups, Dictionary<Guid, List<Guid>> actionsAnswerIDs, ActionResponseSnapshot[] answer_responses)
        {
            bool group_is_satisfied = false;
            if (groups != null && groups.Count > 0)
            {
                // OR stops at the first matching group; AND stops at the first failing one.
                if (groups[0].groups_is_or)
                {
                    group_is_satisfied = false;
                    foreach (RejectionTargetGroup group in groups)
                    {
                        if (group.Matches(actionsAnswerIDs, answer_responses))
                        {
                            group_is_satisfied = true;
                            break;
                        }
                    }
                }
                else
                {
                    group_is_satisfied = true;
                    foreach (RejectionTargetGroup group in groups)
                    {
                        if (!group.Matches(actionsAnswerIDs, answer_responses))
                        {
                            group_is_satisfied = false;
                            break;
                        }
                    }
                }
            }
            else
            {
                group_is_satisfied = false;
            }

            return group_is_satisfied;
        }

        /// <summary>
        /// A node matches when its filters are satisfied or its child groups are, and the two parts
        /// are always joined by OR. Example: filters_is_or false with filters F1 true and F2 false
        /// fails the filter part, but one matching child under groups_is_or true still makes the
        /// node match.
        /// </summary>
        public bool Matches(Dictionary<Guid, List<Guid>> actionsAnwerIDs, ActionResponseSnapshot[] answer_responses)
        {
            bool filter_is_satisfied = false;
            if (filters != null && filters.Length > 0)
            {
                if (filters_is_or)
                {
                    filter_is_satisfied = false;
                    foreach (QueryFilterEntryAnswer filter in filters)
                    {
                        if (filter.Matches(actionsAnwerIDs, answer_responses))
                        {
                            filter_is_satisfied = true;
                            break;
                        }
                    }
                }
                else
                {
                    filter_is_satisfied = true;
                    foreach (QueryFilterEntryAnswer filter in filters)
                    {
                        if (!filter.Matches(actionsAnwerIDs, answer_responses))
                        {
                            filter_is_satisfied = false;
                            break;
                        }
                    }
                }
            }
            else
            {
                // With no filters this part is false, so a node with neither filters nor groups
                // never matches.
                filter_is_satisfied = false;
            }

            bool group_is_satisfied = false;
            if (groups != null && groups.Count > 0)
            {
                if (groups_is_or)
                {
                    group_is_satisfied = false;
                    // Each child is evaluated with its own flags, while this node's groups_is_or
                    // decides how the children's results combine.
                    foreach (RejectionTargetGroup group in this.groups)
                    {
                        if (group.Matches(actionsAnwerIDs, answer_responses))
                        {
                            group_is_satisfied = true;
                            break;
                        }
                    }
                }
                else
                {
                    group_is_satisfied = true;
                    foreach (RejectionTargetGroup group in this.groups)
                    {
                        if (!group.Matches(actionsAnwerIDs, answer_responses))
                        {
                            group_is_satisfied = false;
                            break;
                        }
                    }
                }
            }
            else
            {
                group_is_satisfied = false;
            }

            return (filter_is_satisfied || group_is_satisfied);
        }
    }
}
