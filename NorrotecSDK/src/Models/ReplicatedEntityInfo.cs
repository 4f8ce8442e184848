/*
 * Describes a replicated entity by name, with its replication strategy, a pre-hydrate page size, a
 * priority and the time of its latest change. GetFieldType and GetSortField map its column names
 * to field types and sort names for the SDKModel base.
 */
using System;

namespace Norrotec.SDK.Models
{
    /// <summary>
    /// Representation of ReplicatedEntityInfo in ReplicatedEntity table.
    /// This is for passing a ReplicatedEntityInfo from one endpoint to another.
    /// </summary>
    public class ReplicatedEntityInfo : SDKModel
    {
        // Default constructor
        public ReplicatedEntityInfo()
        {
        }

        //replicated entity id
        public virtual Guid replicated_entity_id { get; set; } // replicated_entity_id (Primary key)

        //data_replication_strategy
        public virtual DataReplicationStrategy data_replication_strategy { get; set; } // data_replication_strategy

        //entity_name
        public virtual string entity_name { get; set; } // entity_name (length: 200)

        //pre_hydrate_page_size
        public virtual int pre_hydrate_page_size { get; set; } // pre_hydrate_page_size

        //priority
        public virtual int priority { get; set; } // priority

        //latest_change_utc
        public virtual DateTime latest_change_utc { get; set; } // latest_change_utc

        /// <summary>
        /// Unlike latest_change_utc, these two timestamps are nullable.
        /// </summary>
        public virtual DateTime? sync_success_utc { get; set; } // sync_success_utc

        public virtual DateTime? patch_utc { get; set; } // patch_utc

        /// <summary>
        /// The strategy enum is typed INT and latest_change_utc DATETIME; sync_success_utc and
        /// patch_utc are left to the base.
        /// </summary>
        public override FieldType GetFieldType(string name)
        {
            switch (name)
            {
                case "replicated_entity_id":
                    return FieldType.GUID;
                case "data_replication_strategy":
                    return FieldType.INT;
                case "entity_name":
                    return FieldType.STRING;
                case "pre_hydrate_page_size":
                    return FieldType.INT;
                case "priority":
                    return FieldType.INT;
                case "latest_change_utc":
                    return FieldType.DATETIME;
            }

            return base.GetFieldType(name);
        }

        /// <summary>
        /// Only entity_name is rewritten, to "entity_name.sort"; the other listed columns and any
        /// dotted name come back unchanged, and anything else, null included, gives an empty
        /// string.
        /// </summary>
        public static string GetSortField(string name)
        {
            switch (name)
            {
                case "replicated_entity_id":
                case "data_replication_strategy":
                case "entity_name.sort":
                case "pre_hydrate_page_size":
                case "priority":
                case "latest_change_utc":
                    return name;
                case "entity_name":
                    return name + ".sort";
                default:
                    if (name != null && name.IndexOf('.') >= 0) return name;
                    return "";
            }
        }
    }
}
