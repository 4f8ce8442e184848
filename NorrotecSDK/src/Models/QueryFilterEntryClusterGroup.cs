/*
 * Passes a user as soon as one of their attribution ids equals an id in values, and fails when
 * values or the attribution list is null. brand_cluster_kind, cluster_group_id and
 * cluster_group_name are not read here, and no dependencies are reported.
 */
using System;
using Newtonsoft.Json;

namespace Norrotec.SDK.Models
{
    public class QueryFilterEntryClusterGroup : QueryFilterEntry
    {
        public QueryFilterEntryClusterGroup() : base(QueryFilterKind.cluster_group)
        {

        }

        public BrandClusterKind? brand_cluster_kind { get; set; }
        public Guid cluster_group_id { get; set; }
        public string cluster_group_name { get; set; }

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
            foreach (var item in values)
            {
                foreach (var id in snapshot.user_attribution_ids)
                {
                    // Ids are compared as lowercased strings; the first match returns true at
                    // once, so later entries are not checked.
                    if (id.ToString().ToLower() == item.id.ToString().ToLower())
                    {
                        return true;
                    }
                }
            }

            // Reached only when no pair matched, including when either list is empty.
            return false;
        }

        public override MissionDependency ExtractDependencies()
        {
            return null;
        }
    }
}
