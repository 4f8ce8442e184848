/*
 * Describes a stored target profile for a brand and tells the query layer how to treat each of its
 * fields. GetFieldType maps a property name to a FieldType and falls back to the SDKModel base for
 * any name it does not list. GetSortField turns a requested sort name into the field name to sort
 * on. profile_targets_is_or has no storage of its own: it reads and writes the obsolete is_or, so
 * setting either one changes both.
 */
using System;
using RestSharp;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
namespace Norrotec.SDK.Models
{
    public class TargetProfileInfo : SDKModel
    {
        public TargetProfileInfo()
        {
        }

        public virtual Guid target_profile_id
        {
            get;
            set;
        }


        public virtual Guid brand_id
        {
            get;
            set;
        }


        public virtual string name
        {
            get;
            set;
        }

        public virtual string description
        {
            get;
            set;
        }


        public virtual bool is_hidden
        {
            get;
            set;
        }

        [Obsolete("Use query_filters_is_or", false)]
        public virtual bool is_or
        {
            get;
            set;
        }

        public virtual Guid? user_id_creator
        {
            get;
            set;
        }

        public virtual Guid? user_id_modifier
        {
            get;
            set;
        }

        public QueryFilterEntry[] query_filters
        {
            get;
            set;
        }

        public MissionShape[] shapes
        {
            get;
            set;
        }

        public TargetInfo[] profile_targets
        {
            get;
            set;
        }

        public virtual System.DateTime? sync_success_utc
        {
            get;
            set;
        }

        public virtual System.DateTime? patch_utc
        {
            get;
            set;
        }

        /// <summary>
        /// The list includes query_filters_json, shapes_json and profile_targets_json, which this
        /// class does not declare but its TargetProfile subclass does; sync_success_utc, patch_utc
        /// and the typed arrays are not listed and go to the base.
        /// </summary>
        public override FieldType GetFieldType (string name)
        {
            switch (name)
            {
                case "target_profile_id":
                    return FieldType.GUID;
                case "brand_id":
                    return FieldType.GUID;
                case "name":
                    return FieldType.STRING;
                case "description":
                    return FieldType.STRING;
                case "is_hidden":
                    return FieldType.BOOL;
                case "is_or":
                    return FieldType.BOOL;
                case "query_filters_json":
                    return FieldType.STRING;
                case "shapes_json":
                    return FieldType.STRING;
                case "profile_targets_json":
                    return FieldType.STRING;
                case "user_id_creator":
                    return FieldType.GUID;
                case "user_id_modifier":
                    return FieldType.GUID;
                default:
                    return base.GetFieldType(name);
            }
        }

        /// <summary>
        /// For example, "name" becomes "name.sort", "brand_id" comes back unchanged, and an
        /// unlisted name with no dot such as "patch_utc" gives an empty string. An unlisted dotted
        /// name such as "x.keyword" passes through as it is.
        /// </summary>
        public static string GetSortField (string name)
        {
            switch (name)
            {
                case "name":
                    return name + ".sort";
                case "target_profile_id":
                case "brand_id":
                case "name.sort":
                case "is_hidden":
                case "description":
                case "shapes_json":
                case "is_or":
                case "query_filters_json":
                case "profile_targets_json":
                case "user_id_creator":
                case "profile_targets":
                case "user_id_modifier":
                case "query_filters":
                case "shapes":
                    return name;
                default:
                    // A string switch on null reaches this default, and the null test comes first,
                    // so IndexOf is never called on null and null yields an empty string.
                    return name == null || name.IndexOf('.') < 0 ? "" : name;
            }
        }

        /// <summary>
        /// This is used to indicate whether profile targets are anded or ored.
        /// It is AND (false) by default.
        /// CHANGE THIS TO true to have the profile targets be OR'ed together.
        /// </summary>
        /// <value><c>true</c> if profile targets is or; otherwise, <c>false</c>.</value>
        public virtual bool profile_targets_is_or
        {
            get
            {
                // Delegates to is_or, and because is_or is virtual, a subclass override of it also
                // changes what this property returns and stores.
                return is_or;
            }

            set
            {
                is_or = value;
            }
        }

    }
}
