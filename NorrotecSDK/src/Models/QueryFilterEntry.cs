/*
 * Base type for mission targeting filters: each concrete entry decides whether a user snapshot
 * satisfies it for a mission, and reports mission dependencies. JSON deserialization reads
 * filter_kind, and the nested converter picks the concrete subclass; the profile-style kinds share
 * one class that is configured with a field path. Subclasses can use ResolvePropertyValue to walk
 * a dotted property path over a model. That walk is backed by a process-wide cache of reflected
 * properties, keyed by runtime type and property name.
 */
namespace Norrotec.SDK.Models
{
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    using Norrotec.SDK.Serialization;
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;

    /// <summary>
    /// Deserializing this abstract type goes through QueryFilterEntryConverter, because the base
    /// class cannot be instantiated directly.
    /// </summary>
    [JsonConverter(typeof(QueryFilterEntry.QueryFilterEntryConverter))]
    public abstract class QueryFilterEntry
    {
        #region Delegates and EventHandlers

        /// <summary>
        /// Concurrent Dictionary for PropertyInfo Cache
        /// </summary>
        private static ConcurrentDictionary<string, PropertyInfo> _PropertyCache = new ConcurrentDictionary<string, PropertyInfo>();

        #endregion

        #region Constructors, Destructors, and Finalizers

        /// <summary>
        /// Subclasses pass their own kind here, so a serialized entry carries the filter_kind that
        /// the converter later uses to rebuild the same subclass.
        /// </summary>
        public QueryFilterEntry(QueryFilterKind kind)
        {
            this.filter_kind = kind;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets the filter_kind for this QueryFilterEntry
        /// </summary>
        public QueryFilterKind filter_kind { get; set; }

        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// Returns whether the user described by snapshot meets this filter for the given mission.
        /// </summary>
        public abstract bool Satisfied(Models.Mission mission, Models.UserSnapshot snapshot);

        public abstract MissionDependency ExtractDependencies();

        /// <summary>
        /// The default is a no-op, so overriding it is optional.
        /// </summary>
        public virtual void SetMission(Mission mission) { }

        #endregion

        #region Methods

        /// <summary>
        /// Resolves PropertyInfo by property path and instance type.
        /// </summary>
        /// <param name="instance">object instance</param>
        /// <param name="path">property name</param>
        /// <returns>PropertyInfo</returns>
        private static PropertyInfo ResolvePropertyInfo(object instance, string path)
        {
            PropertyInfo property_info = null;
            var type = instance.GetType();
            
            // The key combines the runtime type's full name with the property name, so the same
            // name on different types is cached separately.
            var property_key = string.Format("{0}.{1}", type.ToString(), path);

            //Attempt to get cached property, resolve if not found.
            if (!_PropertyCache.TryGetValue(property_key, out property_info))
            {
                // A null result for a missing property is cached as well, so repeated misses skip
                // reflection; callers must handle null.
                property_info = type.GetProperty(path);
                // Indexer assignment means that a concurrent resolve of the same key simply
                // overwrites the entry with an equivalent one.
                _PropertyCache[property_key] = property_info;
            }

            return property_info;
        }

        /// <summary>
        /// Iterates a query filter field getting subsequent property values
        /// path provided.
        /// </summary>
        /// <param name="source">Obj to iterate</param>
        /// <param name="field">Path of fields to iterate, split on '.'</param>
        /// <returns>Queryable vlaue</returns>
        protected virtual QueryFilterParsedProperty ResolvePropertyValue(object source, string field)
        {
            // A null field throws here.
            var split_fields = field.Split('.');
            var result = new QueryFilterParsedProperty();
            // remaining_fields starts as the full path and loses its head after each resolved
            // segment, so it ends as the unresolved tail; for "a.b" with both segments found, it
            // ends empty.
            var remaining_fields = new List<string>(split_fields);
            var prop_value = source;
            object prop_value_cast = null;

            foreach (var f in split_fields)
            {
                // Once a value in the chain is null, later segments are skipped without being
                // removed, so value stays null and the rest of the path stays in remaining_fields;
                // a null source leaves the whole path there.
                if (prop_value != null)
                {
                    var property_info = ResolvePropertyInfo(prop_value, f);
                    if (property_info != null)
                    {
                        // Cast the value as an int when attempting to parse an enum
                        if (property_info.PropertyType.IsEnum)
                        {
                            // Enums are unboxed to int and stored as a decimal string, so a member
                            // with value 2 yields "2", and any further segments resolve against
                            // that string.
                            prop_value_cast = (int)property_info.GetValue(prop_value) as int?;
                            result.value = prop_value_cast.ToString();
                        }
                        else
                        {
                            result.value = property_info.GetValue(prop_value);
                        }
                        prop_value = result.value;
                    }
                    else if (prop_value is Array)
                    {
                        // A segment that is not a property of an array stops the walk without
                        // being consumed, so the caller gets the array as value and this segment
                        // onward in remaining_fields.
                        break;
                    }
                    else
                    {
                        // Any other unresolved segment is an error, reported with the full path
                        // and the source type.
                        throw new Exception(string.Format("Unable to resolve QueryFilterEntry field: {0} on entity {1}", field, source.GetType()));
                    }

                    remaining_fields.RemoveAt(0);
                }
            }

            result.remaining_fields = String.Join(".", remaining_fields.ToArray());

            return result;
        }

        #endregion
        /// <summary>
        /// Builds the empty concrete instance for a JSON object, chosen from its filter_kind.
        /// </summary>
        private class QueryFilterEntryConverter : JsonCreationConverter<QueryFilterEntry>
        {
            #region Methods

            protected override QueryFilterEntry Create(System.Type objectType, JObject jObject)
            {
                // filter_kind is read as a long and cast to the enum, so the JSON must carry it as
                // a number.
                var kind = (QueryFilterKind)jObject.Value<long>("filter_kind");
                switch (kind)
                {
                    case QueryFilterKind.cluster_group:
                        return new QueryFilterEntryClusterGroup();

                    case QueryFilterKind.mission_started:
                        return new QueryFilterEntryMissionStarted();

                    case QueryFilterKind.mission_completed:
                        return new QueryFilterEntryMissionCompleted();

                    case QueryFilterKind.answer:
                        return new QueryFilterEntryAnswer();

                    case QueryFilterKind.gender:
                        return new QueryFilterEntryGender();

                    case QueryFilterKind.custom:
                        return new QueryFilterEntryCustom();

                    case QueryFilterKind.age:
                        return new QueryFilterEntryAge();

                    case QueryFilterKind.participant:
                        return new QueryFilterEntryParticipant();

                    case QueryFilterKind.attribution:
                        return new QueryFilterEntryAttribution();

                    case QueryFilterKind.identity:
                        return new QueryFilterEntryIdentity();

                    // The profile-attribute kinds all use QueryFilterEntryProfileGuid and differ
                    // only in the kind and the GUID field path passed in.
                    case QueryFilterKind.education:
                        return new QueryFilterEntryProfileGuid(kind, FieldType.GUID, "education_id");

                    case QueryFilterKind.employment_status:
                        return new QueryFilterEntryProfileGuid(kind, FieldType.GUID, "employment_id");

                    case QueryFilterKind.household_size:
                        return new QueryFilterEntryProfileGuid(kind, FieldType.GUID, "household_id");

                    case QueryFilterKind.income_level:
                        return new QueryFilterEntryProfileGuid(kind, FieldType.GUID, "income_level_id");

                    case QueryFilterKind.parenting_status:
                        return new QueryFilterEntryProfileGuid(kind, FieldType.GUID, "parenting_id");

                    case QueryFilterKind.relationship_status:
                        return new QueryFilterEntryProfileGuid(kind, FieldType.GUID, "relationship_id");

                    case QueryFilterKind.state:
                        return new QueryFilterEntryProfileGuid(kind, FieldType.GUID, "state_id");

                    case QueryFilterKind.country:
                        return new QueryFilterEntryProfileGuid(kind, FieldType.GUID, "country_id");

                    case QueryFilterKind.blogging_status:
                        return new QueryFilterEntryProfileGuid(kind, FieldType.GUID, "blog_status_id");

                    case QueryFilterKind.device_ownership:
                        // This is the only dotted, two-segment path among these cases.
                        return new QueryFilterEntryProfileGuid(kind, FieldType.GUID, "computing_devices.computing_device_id");

                    case QueryFilterKind.ethnicity:
                        return new QueryFilterEntryProfileGuid(kind, FieldType.GUID, "ethnicity_id");

                    case QueryFilterKind.ethnicity_cultural:
                        return new QueryFilterEntryProfileGuid(kind, FieldType.GUID, "ethnicity_cultural_id");

                    case QueryFilterKind.region:
                        return new QueryFilterEntryProfileGuid(kind, FieldType.GUID, "region_id");

                    case QueryFilterKind.mission_piping:
                        return new QueryFilterEntryMissionPiping();

                    case QueryFilterKind.mission_active:
                        return new QueryFilterEntryMissionActive();

                    default:
                        // A kind without a case here cannot be deserialized, so each new
                        // QueryFilterKind needs an entry.
                        throw new Exception(String.Format("You must provide a converter for kind: {0}", kind));
                }
            }

            #endregion
        }
    }
}
