using System.Collections.Generic;
using Newtonsoft.Json;

namespace Norrotec.SDK.Models
{
    /// <summary>
    /// A node in the filter tree. Its own filters and its child groups are each combined by AND or
    /// OR, and the two results are then joined with OR.
    /// </summary>
    public class QueryFilterEntryGroup
    {
        /// <summary>
        /// 
        /// </summary>
        /// <param name="groups"></param>
        /// <param name="mission"></param>
        /// <param name="snapshot"></param>
        /// <returns></returns>
        public static bool MatchesAll(List<QueryFilterEntryGroup> groups, Mission mission, UserSnapshot snapshot)
        {
            // Every top-level group must pass. A null snapshot or an empty or null group list
            // yields false, never a vacuous true.
            if (snapshot != null && groups != null && groups.Count > 0)
            {
                foreach (var item in groups)
                {
                    if (!item.Satisfied(mission, snapshot))
                    {
                        return false;
                    }
                }

                return true;
            }

            return false;
        }

        public bool is_not { get; set; }

        /// <summary>
        /// 
        /// if true, all the filters will be treated as OR
        /// 
        /// default is AND
        /// 
        /// </summary>
        public bool filters_is_or { get; set; }

        public QueryFilterEntry[] filters { get; set; }

        /// <summary>
        /// 
        /// if true, all the filters will be treated as OR
        /// 
        /// default is AND
        /// 
        /// </summary>
        public bool groups_is_or { get; set; }

        public QueryFilterEntryGroup[] groups { get; set; }

        /// <summary>
        /// Set the Mission Desk. This is needed by some filter types, like: mission completed
        /// </summary>
        /// <param name="mission"></param>
        public void SetMission(Mission mission)
        {
            if (filters != null && filters.Length > 0)
            {
                foreach (var filter in filters)
                {
                    filter.SetMission(mission);
                }
            }

            if (groups != null && groups.Length > 0)
            {
                foreach (var group in groups)
                {
                    group.SetMission(mission);
                }
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="snapshot"></param>
        /// <returns></returns>
        public bool Satisfied(Mission mission, UserSnapshot snapshot)
        {
            if (snapshot == null)
            {
                return false;
            }

            // An empty filter list counts as false, not as a vacuous AND. This lets a group that
            // holds only subgroups be decided by those subgroups alone.
            bool filters_satisfied = false;


            if (filters != null && filters.Length > 0)
            {
                // if OR, then make sure ANY of the tests is passed
                if (filters_is_or)
                {
                    filters_satisfied = false;
                    foreach (var filter in filters)
                    {
                        // well this passes
                        if (filter.Satisfied(mission, snapshot))
                        {
                            filters_satisfied = true;
                            break;
                        }
                    }
                }
                // if AND, then make sure ALL is passed
                else
                {
                    filters_satisfied = true;
                    foreach (var filter in filters)
                    {
                        // well this passes
                        if (!filter.Satisfied(mission, snapshot))
                        {
                            filters_satisfied = false;
                            break;
                        }
                    }
                }
            }
            else
            {
                // by default
                filters_satisfied = false;
            }

            // Empty subgroups likewise count as false. A group with neither filters nor groups is
            // therefore unsatisfied, or satisfied when is_not is set.
            bool groups_satisfied = false;

            if (groups != null && groups.Length > 0)
            {
                // if OR, then make sure ANY of the tests is passed
                if (groups_is_or)
                {
                    groups_satisfied = false;
                    foreach (var group in groups)
                    {
                        // well this passes
                        if (group.Satisfied(mission, snapshot))
                        {
                            groups_satisfied = true;
                            break;
                        }
                    }
                }
                else
                {
                    groups_satisfied = true;
                    foreach (var group in groups)
                    {
                        // well this passes
                        if (!group.Satisfied(mission, snapshot))
                        {
                            groups_satisfied = false;
                            break;
                        }
                    }
                }
            }
            else
            {
                // by default
                groups_satisfied = false;
            }


            // OR: either either filters has to be true or groups has to be true
            var satisfied_or = filters_satisfied || groups_satisfied;

            // is_not inverts the whole group after the OR, so an empty group with is_not passes.
            if (is_not)
            {
                return !satisfied_or;
            }

            return satisfied_or;
        }
    }
}
