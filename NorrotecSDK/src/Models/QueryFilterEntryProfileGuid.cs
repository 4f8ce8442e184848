/*
 * Matches a GUID-valued field of the user's profile against a set of lookup ids, either requiring
 * them (inclusion) or forbidding them (exclusion). The field path given at construction is
 * resolved against the profile with ResolvePropertyValue; when that reaches an array, each element
 * is resolved further with the leftover path before comparing. Every comparison is a lower-cased
 * string match of the resolved value against a pair's id, with a null value compared as an empty
 * string. A missing profile or a null values list fails the filter in both modes.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Norrotec.SDK.Models
{
    /// <summary>
    /// This represents a profile-based filter that uses GUID fields
    /// </summary>
    public class QueryFilterEntryProfileGuid : QueryFilterEntry
    {
        public QueryFilterEntryProfileGuid(QueryFilterKind kind, FieldType fieldType, String fieldName) :
            base(kind)
        {
            this.FieldType = fieldType;
            this.FieldName = fieldName;
        }

        public LookupPair[] values { get; set; }
        /// <summary>
        /// Switches Satisfied from the inclusion branch to the exclusion branch.
        /// </summary>
        public bool is_exclude { get; set; }
        protected FieldType FieldType { get; set; }
        /// <summary>
        /// Set once by the constructor; FieldName is the path handed to ResolvePropertyValue.
        /// </summary>
        protected string FieldName { get; set; }

        public override bool Satisfied(Mission mission, UserSnapshot snapshot)
        {
            if (snapshot.user_profile == null)
            {
                return false;
            }

            // Checked before anything is resolved, so a null list fails even an exclusion filter.
            if (values == null)
            {
                return false;
            }
            
            QueryFilterParsedProperty wrap;

            // wrap.value holds what the path reached so far, and wrap.remaining_fields holds the
            // part of the path still to apply to each array element.
            wrap = ResolvePropertyValue(snapshot.user_profile, this.FieldName); 
            
            /** if it's an exclusion filter */
            if (this.is_exclude)
            {
                // Array exclusion fails if any listed id matches any element. Example: values
                // {A,B} with elements resolving to {C,B} finds B, so the result is false.
                if (wrap.value is Array)
                {
                    /** if user has any selections that would exclude, we don't satisfy the filter */
                    bool has_selected_exclusions = false;
                    foreach (LookupPair pair in values)
                    {
                        bool has_selected_exclusion_for_this_pair = false;
                        foreach (Object value in ((Array) wrap.value))
                        {
                            object property = ResolvePropertyValue(value, wrap.remaining_fields);
                            string s = property == null ? string.Empty : property.ToString();

                            /** if there is a match */
                            if (s.ToLower() == pair.id.ToString().ToLower())
                            {
                                has_selected_exclusion_for_this_pair = true;
                                break;
                            }
                        }

                        if (has_selected_exclusion_for_this_pair)
                        {
                            has_selected_exclusions = true;
                        }
                    }

                    if (has_selected_exclusions)
                    {
                        return false;
                    }

                    /** filter satisfied */
                    return true;
                }
                else
                {
                    // Scalar exclusion fails when the value equals any listed id; a null value is
                    // compared as an empty string.
                    String s = wrap.value == null ? string.Empty : wrap.value.ToString();

                    bool has_selected_exclusion = false;
                    foreach (LookupPair pair in values)
                    {
                        if (s.ToLower() == pair.id.ToString().ToLower())
                        {
                            has_selected_exclusion = true;
                        }
                    }

                    if (has_selected_exclusion)
                    {
                        return false;
                    }

                    /** filter satisfied */
                    return true;
                }
            }

            /** handle inclusion filter */
            else
            {
                // Array inclusion needs every listed id among the elements. Example: values {A,B}
                // with elements {A,C} returns false because B is missing. An empty values array
                // returns true.
                if (wrap.value is Array)
                {
                    /** for each row value in the user profile array, ex. mobile device array */
                    foreach (LookupPair pair in values)
                    {
                        bool found_it = false;

                        foreach (Object value in ((Array)wrap.value))
                        {
                            object property = ResolvePropertyValue(value, wrap.remaining_fields);

                            string s = property == null ? string.Empty : property.ToString();

                            /** if there is a match */
                            if (s.ToLower() == pair.id.ToString().ToLower())
                            {
                                found_it = true;
                                break;
                            }
                        }

                        if (!found_it)
                        {
                            /** not satisfied */
                            return false;
                        }
                    }

                    /** filter satisfied */
                    return true;
                }
                else
                {
                    // Scalar inclusion needs only one listed id to equal the value, so here the
                    // ids act as alternatives; an empty values array returns false.
                    String s = wrap.value == null ? string.Empty : wrap.value.ToString();

                    foreach (LookupPair pair in values)
                    {
                        /** if there is a match */
                        if (s.ToLower() == pair.id.ToString().ToLower())
                        {
                            return true;
                        }
                    }

                    /** not satisfied */
                    return false;
                }
            }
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
