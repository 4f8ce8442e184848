/*
 * Compares one profile value, found through ResolvePropertyValue by the name in field, against the
 * value list, and derives mission and action dependencies from that list when field names such
 * ids. Only field, value and operation feed Satisfied; the other properties are carried as data.
 * Only equalto and notequalto are handled, and any other operation throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace Norrotec.SDK.Models
{
    [Obsolete("This is not fully supported, be mindful")]
    public class QueryFilterEntryCustom : QueryFilterEntry
    {
        public QueryFilterEntryCustom() : base(QueryFilterKind.custom)
        {
        }
    
        public virtual string display_name { get; set; }
        public virtual string reference_code { get; set; }
        public virtual string field { get; set; }
        public virtual string field_ui { get; set; }
        public virtual string[] value { get; set; }
        public virtual string value_ui { get; set; }
        public virtual string field_other { get; set; }
        public virtual string field_other_ui { get; set; }
        public virtual FilterOperation operation { get; set; }
        public virtual string group { get; set; }
        public virtual bool or { get; set; }

        /// <summary>
        /// Check if it satisfies the filter
        /// </summary>
        /// <returns></returns>
        public override bool Satisfied(Mission mission, UserSnapshot snapshot)
        {
            if (value == null || value.Length == 0)
            {
                return false;
            }

            if (string.IsNullOrEmpty(field))
            {
                return false;
            }

            // Entries are lowercased into a set, and the resolved value is lowercased too, so
            // matching ignores case: value ["Yes"] and a resolved "YES" both become "yes", and
            // equalto returns true.
            HashSet<string> values = new HashSet<string>();
            foreach (var item in value)
            {
                values.Add(item.ToLower());
            }

            var propResult = ResolvePropertyValue(snapshot, field);
            // A null resolved value turns into an empty string, so equalto then holds only if
            // value has an empty entry, and notequalto holds otherwise.
            var property_value = propResult.value == null ? string.Empty : propResult.value.ToString().ToLower();

            switch (operation)
            {
                case FilterOperation.equalto:
                    return values.Contains(property_value);

                case FilterOperation.notequalto:
                    return !values.Contains(property_value);
            }

            throw new Exception("QueryFilterEntryCustom operation not implemented");
        }

        /// <summary>
        /// Extract the dependencies of an action
        /// </summary>
        /// <returns></returns>
        public override MissionDependency ExtractDependencies()
        {
            MissionDependency dep = new MissionDependency();

            if (field != null && value != null && value.Length > 0)
            {
                // The two checks run on their own, so a field whose name contains both substrings,
                // in any casing, adds each id to both lists.
                if (field.ToLower().Contains("mission_id"))
                {
                    foreach (var item in value)
                    {
                        // this should be guids, otherwise it has issues
                        Guid val = Guid.Empty;
                        // Entries that do not parse as a Guid, or that parse to the empty Guid,
                        // are skipped rather than added.
                        if (Guid.TryParse(item, out val))
                        {
                            if (val != Guid.Empty)
                            {
                                dep.mission_ids.Add(val);
                            }
                        }
                    }
                }

                if (field.ToLower().Contains("action_id"))
                {
                    foreach (var item in value)
                    {
                        // this should be guids, otherwise it has issues
                        Guid val = Guid.Empty;
                        if (Guid.TryParse(item, out val))
                        {
                            if (val != Guid.Empty)
                            {
                                dep.action_ids.Add(val);
                            }
                        }
                    }
                }
            }

            // Returned even when nothing was added, so callers get an empty dependency rather than
            // null.
            return dep;
        }
    }
}
