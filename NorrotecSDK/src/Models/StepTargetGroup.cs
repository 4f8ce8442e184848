/*
 * Evaluates a tree of targeting rules against a user's answers. Each group holds answer filters
 * and child groups, and each of these lists is combined by AND or by OR according to its own flag.
 * Matches recurses through child groups and calls QueryFilterEntryAnswer.Matches on filters,
 * passing the same answer-id dictionary and response snapshots down unchanged. MatchesAll requires
 * every top-level group to match.
 */
using System.Collections.Generic;
using System;

namespace Norrotec.SDK.Models {
    public class StepTargetGroup {

        public static bool MatchesAll(
                List<StepTargetGroup> groups,
                Dictionary<Guid, List<Guid>> actionsAnwerIDs,
                ActionResponseSnapshot[] answer_responses
            ) {
            // A null or empty list yields false rather than true, so having no groups means no
            // match; otherwise the first failing group ends the loop.
            if( groups != null && groups.Count > 0 ) {
                foreach( StepTargetGroup t in groups ) {
                    if( !t.Matches( actionsAnwerIDs, answer_responses ) ) {
                        return false;
                    }
                }
                return true;
            }
            return false;
        }
        
        public bool filters_is_or { get; set; }
        public QueryFilterEntryAnswer[] filters { get; set; }
        public bool groups_is_or { get; set; }
        public System.Nullable<System.Guid> group_id { get; set; }
        public List<StepTargetGroup> groups { get; set; }

        /// <summary>
        /// The filter result and the child-group result are joined by OR, so either part matching
        /// is enough. Example: AND filters where one of two fails give false, OR groups where one
        /// of three matches give true, so the whole group matches.
        /// </summary>
        public bool Matches(
                Dictionary<Guid, List<Guid>> actionsAnwerIDs,
                ActionResponseSnapshot[] answer_responses
            ) {
            bool filtersProcessed = false;
            bool groupsProcessed = false;

            if( filters != null && filters.Length > 0 ) {
                if( filters_is_or ) {
                    filtersProcessed = false;
                    // OR mode stops at the first matching filter.
                    foreach( QueryFilterEntryAnswer f in filters ) {
                        if( f.Matches( actionsAnwerIDs, answer_responses ) ) {
                            filtersProcessed = true;
                            break;
                        }
                    }
                }
                else {
                    // AND mode starts true and stops at the first failing filter.
                    filtersProcessed = true;
                    foreach( QueryFilterEntryAnswer f in filters ) {
                        if( !f.Matches( actionsAnwerIDs, answer_responses ) ) {
                            filtersProcessed = false;
                            break;
                        }
                    }
                }
            }
            else {
                // Missing or empty filters count as false, so a group with neither filters nor
                // child groups never matches.
                filtersProcessed = false;
            }

            // Child groups follow the same AND or OR rules, each evaluated recursively by this
            // same method.
            if( groups != null && groups.Count > 0 ) {
                if( groups_is_or ) {
                    groupsProcessed = false;
                    foreach( StepTargetGroup g in groups ) {
                        if( g.Matches( actionsAnwerIDs, answer_responses ) ) {
                            groupsProcessed = true;
                            break;
                        }
                    }
                }
                else {
                    groupsProcessed = true;
                    foreach( StepTargetGroup g in groups ) {
                        if( !g.Matches( actionsAnwerIDs, answer_responses ) ) {
                            groupsProcessed = false;
                            break;
                        }
                    }
                }
            }
            else {
                groupsProcessed = false;
            }
            return filtersProcessed || groupsProcessed;
        }
    }
}
