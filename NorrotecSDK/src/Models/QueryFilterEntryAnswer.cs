using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace Norrotec.SDK.Models
{
    /// <summary>
    /// Filter on a participant's earlier answer to one question. It can be evaluated two ways:
    /// Matches works on raw response arrays, and Satisfied works on a UserSnapshot. The two paths
    /// do not reduce every case the same way.
    /// </summary>
    public class QueryFilterEntryAnswer : QueryFilterEntry
    {
        public QueryFilterEntryAnswer() : base(QueryFilterKind.answer)
        { }

        /// <summary>
        /// this is the question in which the user answers
        /// </summary>
        public LookupPair question { get; set; }

        /// <summary>
        /// 
        /// if set, user answered to one of these
        /// 
        /// NOTE: The action setting can either be a static one, OR a dynamic one
        /// 
        ///         The static one is just the same as static selection.
        /// 
        ///         The dynamic one is when a previous question was answered
        /// 
        ///         In the case the action setting is dynamic, a lookup pair with
        ///         parent_id as a parent action setting in which the dynamic
        ///         answer must have
        /// 
        /// </summary>
        public LookupPair[] action_settings { get; set; }

        /// <summary>
        /// if set, user answered to one of these
        /// </summary>
        public LookupPair[] monadic_settings { get; set; }

        /// <summary>
        /// 
        /// Either the selections NEED all, or ANY of them
        /// 
        /// OBSOLETE: Use action_settings_is_or
        /// 
        /// </summary>
        [Obsolete("Use action_settings_is_or")]
        public bool is_or { get; set; }

        /// <summary>
        /// 
        /// Either the selections NEED all, or ANY of them
        /// 
        /// </summary>
        public bool action_settings_is_or
        {
            // This property shares storage with the obsolete is_or, so JSON that sets either name
            // drives the same flag.
            get { return is_or; }
            set { is_or = value; }
        }

        /// <summary>
        /// answered or not
        /// </summary>
        public bool answered { get; set; }

        /// <summary>
        /// is the filter itself checking on NOT
        /// </summary>
        public bool is_not { get; set; }

        /// <summary>
        /// How should we treat negatives and multiple (if any) selections
        /// </summary>
        public QueryFilterLogicKind filter_logic_kind { get; set; }

        /// <summary>
        /// Check if it satisfies any logic individually
        /// </summary>
        /// <returns></returns>
        public bool Matches(Dictionary<Guid, List<Guid>> actionsAnwerIDs, ActionResponseSnapshot[] responses)
        {
            // Both parts must pass. The monadic check returns true when no monadic_settings are
            // configured, so in that case only the response match decides.
            return IsMatchedResponse(actionsAnwerIDs, responses) && IsMatchedMonadic(responses);
        }

        /// <summary>
        /// Match the response
        /// </summary>
        /// <param name="actionsAnwerIDs"></param>
        /// <param name="responses"></param>
        /// <returns></returns>
        private bool IsMatchedResponse(Dictionary<Guid, List<Guid>> actionsAnwerIDs, ActionResponseSnapshot[] responses)
        {
            Guid[] selected_action_setting_ids = new Guid[] { };
            Guid[] selected_action_ids = new Guid[] { };

            if (responses != null)
            {
                // These are the setting IDs picked on this question only. selected_action_ids, by
                // contrast, covers every question the participant responded to.
                selected_action_setting_ids =
                    (from x in responses
                     where x.action_id == question.id
                     from y in x.action_setting_ids ?? new Guid[] { }
                     select y).ToArray();
                selected_action_ids = (from x in responses select x.action_id).ToArray();
            }

            // well just to be safe, THIS case, it just means any answer
            if (!answered && action_settings != null && action_settings.Length != 0)
            {
                answered = true;
            }

            // for the case when we have an answer response
            if (answered)
            {

                // if the action setting is ... ANY, we skip matching the setting, just need match action_id
                if (action_settings == null || action_settings.Length == 0)
                {
                    // With no answer map, any response to the question counts. With a map, at
                    // least one mapped answer ID must appear among this question's selections.
                    if (actionsAnwerIDs == null)
                    {
                        return selected_action_ids.Contains(question.id);
                    }
                    return actionsAnwerIDs.ContainsKey(question.id) && actionsAnwerIDs[question.id].Any(x => selected_action_setting_ids.Contains(x));
                }
                else if (action_settings.All(x => x.parent_id.HasValue))
                    // for the ones where we need to match grid
                {
                    // Grid settings are keyed as "settingId:parentId" strings. For example,
                    // setting A under row B becomes "A:B", which must equal the response's pair
                    // string exactly.
                    var target_action_setting_pair_ids = action_settings.Select(x => string.Format("{0}:{1}", x.id, x.parent_id.Value)).ToList();

                    // Like the flat branch, a null responses array is treated as empty.
                    var action_setting_pair_ids =
                        (from x in responses ?? new ActionResponseSnapshot[] { }
                         where x.action_id == question.id
                         from y in x.action_setting_pair_ids
                         select y).ToList();

                    // Under is_not, each set kind returns the inverse of its non-negated
                    // counterpart, except boolean_algebra, which handles is_not inside the grader.
                    if (is_not)
                    {
                        switch (filter_logic_kind)
                        {
                            case QueryFilterLogicKind.set_all:

                                // this IF means that no matter what the targets are, all of the targets are satisfied by the owner
                                // for example, if owner says "Red" on Shirts, but target is any MISSION/ACTION
                                // target do not dictate IDs
                                if (target_action_setting_pair_ids.Intersect(action_setting_pair_ids).Count() == target_action_setting_pair_ids.Count())
                                {
                                    return false;
                                }

                                return true; /* any response will be approved */

                            case QueryFilterLogicKind.set_any:

                                // the two cases are all the same
                                return !target_action_setting_pair_ids.Intersect(action_setting_pair_ids).Any();

                            case QueryFilterLogicKind.set_none:

                                // the two cases are all the same
                                return target_action_setting_pair_ids.Intersect(action_setting_pair_ids).Any();

                            case QueryFilterLogicKind.set_exact:

                                // well whatever it is, as long as it IS not the exact same, we allow (hence ! before the codition)
                                return !(target_action_setting_pair_ids.Count() == action_setting_pair_ids.Count() &&
                                    !target_action_setting_pair_ids.Except(action_setting_pair_ids).Any());

                            default:
                            case QueryFilterLogicKind.boolean_algebra:

                                // this is weighted
                                return MatchesBooleanAlgebraGrid(target_action_setting_pair_ids, action_setting_pair_ids, selected_action_ids);

                        }
                    }
                    else
                    {
                        switch (filter_logic_kind)
                        {
                            case QueryFilterLogicKind.set_all:
                                // this IF means that no matter what the targets are, all of the targets are satisfied by the owner
                                // for example, if owner says "Red" on Shirts, but target is any MISSION/ACTION
                                // target do not dictate IDs
                                if (target_action_setting_pair_ids.Intersect(action_setting_pair_ids).Count() == target_action_setting_pair_ids.Count())
                                {
                                    return true;
                                }
                                return false;
                            case QueryFilterLogicKind.set_any:

                                // the two cases are all the same
                                return target_action_setting_pair_ids.Intersect(action_setting_pair_ids).Any();
                            case QueryFilterLogicKind.set_none:

                                // the two cases are all the same
                                return !target_action_setting_pair_ids.Intersect(action_setting_pair_ids).Any();
                            case QueryFilterLogicKind.set_exact:

                                // well whatever it is, as long as it IS not the exact same, we allow (hence ! before the codition)
                                return (target_action_setting_pair_ids.Count() == action_setting_pair_ids.Count() &&
                               !target_action_setting_pair_ids.Except(action_setting_pair_ids).Any());

                            default:
                            case QueryFilterLogicKind.boolean_algebra:

                                // this is weighted
                                return MatchesBooleanAlgebraGrid(target_action_setting_pair_ids, action_setting_pair_ids, selected_action_ids);
                        }
                    }
                }
                else
                {
                    // if negated
                    if (is_not)
                    {
                        switch (filter_logic_kind)
                        {
                            case QueryFilterLogicKind.set_all:

                                // this IF means that no matter what the targets are, all of the targets are satisfied by the owner
                                // for example, if owner says "Red" on Shirts, but target is any MISSION/ACTION
                                // target do not dictate IDs
                                if ((from x in action_settings select x.id).Intersect(selected_action_setting_ids).Count() == action_settings.Length)
                                {
                                    return false;
                                }

                                return true;

                            case QueryFilterLogicKind.set_any:

                                // the two cases are all the same
                                return !(from x in action_settings select x.id).Intersect(selected_action_setting_ids).Any();

                            case QueryFilterLogicKind.set_none:

                                // the two cases are all the same
                                return (from x in action_settings select x.id).Intersect(selected_action_setting_ids).Any();

                            case QueryFilterLogicKind.set_exact:

                                // When the counts differ, the sets cannot be identical, so the
                                // negated exact case passes.
                                if (action_settings.Length == selected_action_setting_ids.Length)
                                {

                                    // well whatever it is, as long as it IS not the exact same, we allow (hence ! before the codition)
                                    return (from x in action_settings select x.id)
                                                    .Except(selected_action_setting_ids).Any();
                                }

                                return true; // any response are not the same

                            default:
                            case QueryFilterLogicKind.boolean_algebra:
                                // this is weighted
                                return MatchesBooleanAlgebra(selected_action_setting_ids, selected_action_ids);
                        }
                    }
                    // if not
                    else
                    {
                        switch (filter_logic_kind)
                        {
                            case QueryFilterLogicKind.set_all:

                                // this IF means that no matter what the targets are, all of the targets are satisfied by the owner
                                // for example, if owner says "Red" on Shirts, but target is any MISSION/ACTION
                                // target do not dictate IDs
                                return (from x in action_settings select x.id).Intersect(selected_action_setting_ids).Count() == action_settings.Length;

                            case QueryFilterLogicKind.set_any:

                                // the two cases are all the same
                                return (from x in action_settings select x.id).Intersect(selected_action_setting_ids).Any();

                            case QueryFilterLogicKind.set_none:
                                // the two cases are all the same
                                return !(from x in action_settings select x.id).Intersect(selected_action_setting_ids).Any();

                            case QueryFilterLogicKind.set_exact:

                                // Exact needs the same number of selections and every configured
                                // setting present. For example, configuring 2 settings when the
                                // participant selected 3 fails.
                                if (action_settings.Length == selected_action_setting_ids.Length)
                                {

                                    // well whatever it is, as long as it IS not the exact same, we allow (hence ! before the codition)
                                    return !(from x in action_settings select x.id)
                                                     .Except(selected_action_setting_ids).Any();
                                }

                                return false; // any response are not the same

                            default:
                            case QueryFilterLogicKind.boolean_algebra:
                                // this is weighted
                                return MatchesBooleanAlgebra(selected_action_setting_ids, selected_action_ids);

                        }
                    }
                }
            }
            else
            {
                // When the filter asks for "not answered", any response to the question fails it,
                // whatever the selection. A null responses array counts as not answered.
                return responses == null || !responses.Any(x => x.action_id == question.id);
            }

        }

        /// <summary>
        /// Compute boolean algebra between matching targets and respnse
        /// </summary>
        /// <param name="selected_action_setting_ids"></param>
        /// <returns></returns>
        protected bool MatchesBooleanAlgebra(Guid[] selected_action_setting_ids, Guid[] selected_action_ids)
        {

            // STEP 1: Grade the selection
            int selection_count = 0;

            foreach (var i in action_settings)
            {
                // monadics need to be interpreted separately
                if (is_not)
                {
                    var action_id_is_found = selected_action_ids.Contains(question.id);
                    var action_setting_id_is_found = selected_action_setting_ids.Any(x => x == i.id );
                    if (action_id_is_found && !action_setting_id_is_found)
                    {
                        selection_count += 1;
                    }
                }
                else if (selected_action_setting_ids.Any(x => x == i.id))
                {
                    selection_count += 1;
                }
            }

            // if is supposed to be not, then everything should be negated -> i.e EVERYTHING of the ones selected should not exist??
            if (is_not)
            {
                // A negated filter requires every setting to be absent, and the question itself
                // must have been answered.
                return (selection_count == action_settings.Length);
            }
            // selection count should be at least 1 if everything is OR
            else if (action_settings_is_or)
            {
                return (selection_count > 0);
            }
            // otherwise, each selection should be met
            else
            {
                return (selection_count == action_settings.Length);
            }
        }

        /// <summary>
        /// Compute boolean algebra between matching targets and respnse
        /// </summary>
        /// <param name="target_action_setting_pair_ids"></param>
        /// <param name="action_setting_pair_ids"></param>
        /// <param name="selected_action_ids"></param>
        /// <returns></returns>
        protected bool MatchesBooleanAlgebraGrid(List<string> target_action_setting_pair_ids, List<string> action_setting_pair_ids, Guid[] selected_action_ids)
        {
            // STEP 1: Grade the selection
            int selection_count = 0;

            foreach (var i in target_action_setting_pair_ids)
            {
                // monadics need to be interpreted separately
                if (is_not)
                {
                    var action_id_is_found = selected_action_ids.Contains(question.id);
                    var action_setting_pair_id_is_found = action_setting_pair_ids.Contains(i);
                    if (action_id_is_found && !action_setting_pair_id_is_found)
                    {
                        selection_count += 1;
                    }
                }
                else if (action_setting_pair_ids.Any(x => x == i))
                {
                    selection_count += 1;
                }
            }

            // if is supposed to be not, then everything should be negated -> i.e EVERYTHING of the ones selected should not exist??
            if (is_not)
            {
                return (selection_count == action_settings.Length);
            }
            // selection count should be at least 1 if everything is OR
            else if (action_settings_is_or)
            {
                return (selection_count > 0);
            }
            // otherwise, each selection should be met
            else
            {
                return (selection_count == action_settings.Length);
            }
        }
        
        /// <summary>
        /// Match the dynamic monadic response if any
        /// </summary>
        /// <param name="responses"></param>
        /// <returns></returns>
        private bool IsMatchedMonadic(ActionResponseSnapshot[] responses)
        {
            // With no question there is nothing to match, so the filter fails even when no monadic
            // settings are configured.
            if(question == null)
            {
                return false;
            }

            if (monadic_settings != null && monadic_settings.Length > 0)
            {
                // Takes all possible action setting IDs since we dont know other
                // OR case condition (some or any)
                var hashMonadics = new HashSet<Guid>();
                foreach (var item in monadic_settings)
                {
                    hashMonadics.Add(item.id);
                }

                // Checks if every response that are monadic
                foreach (var response in responses ?? new ActionResponseSnapshot[] { })
                {
                    // must belong to the same action ID
                    if (question.id == response.action_id)
                    {
                        // check if monadic variant
                        if(response.monadic_variant_id != null)
                        {
                            // does the filter have the pair or not??
                            if (hashMonadics.Contains(response.monadic_variant_id.Value))
                                return true;
                        }
                    }
                }

                return false;
            }

            return true;
        }

        /// <summary>
        /// Check if it satisfies any logic individually
        /// </summary>
        /// <returns></returns>
        public override bool Satisfied(Mission mission, UserSnapshot snapshot)
        {

            // A snapshot without responses fails every answer filter, including "not answered" and
            // is_not cases.
            if (snapshot.responses == null)
            {
                return false;
            }

            return IsSatisfiedResponse(snapshot) && IsSatisfiedMonadic(snapshot);
        }

        /// <summary>
        /// Match the response
        /// </summary>
        /// <param name="snapshot"></param>
        /// <returns></returns>
        private bool IsSatisfiedResponse(UserSnapshot snapshot)
        {
            if (answered)
            {
                if (action_settings != null && action_settings.Length > 0)
                {
                    HashSet<Guid> hashSetSelection = new HashSet<Guid>();
                    HashSet<Guid> hashSetSelectionActionIDs = new HashSet<Guid>();
                    HashSet<string> hashSelectionPairs = new HashSet<string>();

                    // Selections are pooled across all responses, not just this question's. In the
                    // flat and grid membership checks, a setting chosen on another question also
                    // counts.
                    foreach (var item in snapshot.responses)
                    {
                        // hash encode for easy search
                        hashSetSelectionActionIDs.Add(item.action_id);

                        foreach (var setting in item.action_setting_ids ?? new Guid[] { })
                        {
                            hashSetSelection.Add(setting);
                        }

                        // Pair IDs may be null on non-grid responses, as action_setting_ids may be.
                        if (item.action_setting_pair_ids != null && item.action_setting_pair_ids.Length > 0)
                        {
                            foreach (var pair in item.action_setting_pair_ids)
                            {
                                hashSelectionPairs.Add(pair);
                            }
                        }
                    }
                    
                    if (action_settings.All(x => x.parent_id.HasValue))
                    {
                        // make it easy for us to check for parent state
                        var settings = (from x in action_settings select string.Format("{0}:{1}", x.id, x.parent_id.Value)).ToList();

                        if (!action_settings_is_or)
                        {
                            // AND over grid pairs: every target pair must be present. is_not
                            // simply inverts the result, so the filter passes if any one pair is
                            // missing.
                            var all_found = true;

                            foreach (var item in settings)
                            {
                                if (!hashSelectionPairs.Contains(item))
                                {
                                    all_found = false;
                                    break;
                                }
                            }

                            if (is_not)
                            {
                                return !all_found;
                            }

                            return all_found;
                        }
                        else
                        {
                            // negative case
                            if (is_not)
                            {
                                // Calculate how many desired selections are found in the actual responses
                                int sel_found_count = 0;
                                foreach (var item in settings)
                                {
                                    // Negated OR requires that the question was answered and that
                                    // none of the target pairs was chosen.
                                    bool action_id_is_found = hashSetSelectionActionIDs.Contains(question.id);
                                    var setting_id_is_found = hashSelectionPairs.Contains(item);

                                    if (action_id_is_found && !setting_id_is_found)
                                    {
                                        sel_found_count += 1;
                                    }
                                }

                                return sel_found_count == action_settings.Length;
                            }
                            
                            // finding any case
                            foreach (var item in settings)
                            {
                                if (hashSelectionPairs.Contains(item))
                                    return true;
                            }

                            return false;
                        }
                    }
                    else
                    {
                        // OR case
                        if (action_settings_is_or)
                        {
                            // negative case... Negative of IDs
                            if (is_not)
                            {
                                int sel_found_count = 0;
                                foreach (var setting in action_settings)
                                {
                                    bool action_id_is_found = hashSetSelectionActionIDs.Contains(question.id);
                                    var setting_id_is_found = hashSetSelection.Contains(setting.id);
                                    
                                    if(action_id_is_found && !setting_id_is_found)
                                    {
                                        sel_found_count += 1;
                                    }
                                }
                                
                                return sel_found_count == action_settings.Length;
                            }

                            // finding any case
                            foreach (var setting in action_settings)
                            {
                                if (hashSetSelection.Contains(setting.id))
                                    return true;
                            }

                            return false;
                        }

                        // NON-OR case -> all of the answer need to exists
                        var all_found = true;

                        foreach (var setting in action_settings)
                        {
                            if (!hashSetSelection.Contains(setting.id))
                            {
                                all_found = false;
                                break;
                            }
                        }
                        
                        if (is_not)
                        {
                            return !all_found;
                        }

                        return all_found;
                    }
                }
                else
                {
                    if (question == null)
                        return false;
                    // "Answered" with no specific settings counts a response only if it has at
                    // least one selected setting. An empty response to the question does not
                    // count.
                    return snapshot.responses.Any(x => x.action_id == question.id && x.action_setting_ids != null && x.action_setting_ids.Length > 0);
                }
            }
            else
            {
                if (question == null)
                    return false;
                // "Not answered" passes when no response to the question has any selection, so an
                // empty response still passes.
                return !snapshot.responses.Any(x => x.action_id == question.id && x.action_setting_ids != null && x.action_setting_ids.Length > 0);
            }
        }

        /// <summary>
        /// Match the dynamic monadic response if any
        /// </summary>
        /// <param name="snapshot"></param>
        /// <returns></returns>
        private bool IsSatisfiedMonadic(UserSnapshot snapshot)
        {
            if (question == null)
            {
                return false;
            }

            if (monadic_settings != null && monadic_settings.Length > 0)
            {
                // Takes all possible action setting IDs since we dont know other
                // OR case condition (some or any)
                var hashMonadics = new HashSet<Guid>();
                foreach (var item in monadic_settings)
                {
                    hashMonadics.Add(item.id);
                }

                // Checks if every response that are monadic
                foreach (var response in snapshot.responses)
                {
                    // must belong to the same action ID
                    if (question.id == response.action_id)
                    {
                        // check if monadic variant
                        if (response.monadic_variant_id != null)
                        {
                            // does the filter have the pair or not??
                            if (hashMonadics.Contains(response.monadic_variant_id.Value))
                                return true;
                        }
                    }
                }

                return false;
            }

            return true;
        }

        /// <summary>
        /// Extract the dependencies of an action
        /// </summary>
        /// <returns></returns>
        public override MissionDependency ExtractDependencies()
        {
            MissionDependency dep = new MissionDependency();

            if (question != null)
            {
                dep.action_ids.Add(question.id);
            }

            return dep;
        }

    }
}
