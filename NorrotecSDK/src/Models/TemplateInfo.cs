/*
 * Describes a template: its identity, naming, kind, access and interaction levels, status, and
 * links to a configuration, categories, verticals and available languages. categories_json and
 * verticals_json carry JsonIgnore and are left out of serialized JSON, whereas the id arrays and
 * the TemplateCategory and Vertical arrays are serialized. GetFieldType and GetSortField tell the
 * query layer each stored field's type and which field to sort on.
 */
using System;
using RestSharp;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
namespace Norrotec.SDK.Models
{
	public class TemplateInfo : SDKModel
	{
		public TemplateInfo()
        {
        }

		public virtual Guid template_id
		{
			get;
			set;
		}


        /// <summary>
        /// Normally will not be present on create/generate, because brand templates are usually not linked to 
        /// a specific template configuration; user templates are, and this WILL be present on create on get.
        /// </summary>
        /// <value>The template configuration identifier.</value>
		public virtual Guid? template_configuration_id
		{
			get;
			set;
		}


		public virtual string template_name
		{
			get;
			set;
		}


		public virtual string template_internal_code
		{
			get;
			set;
		}


		public virtual TemplateKind template_kind
		{
			get;
			set;
		}


		public virtual TemplateAccessLevel template_access_level
		{
			get;
			set;
		}


		public virtual string template_summary
		{
			get;
			set;
		}


		public virtual string default_title
		{
			get;
			set;
		}


		public virtual string default_description
		{
			get;
			set;
		}

		/// <summary>
		/// JsonIgnore drops this raw string from serialized JSON; category_ids and categories below
		/// are the category properties that are serialized.
		/// </summary>
		[JsonIgnore]
		public virtual string categories_json
		{
			get;
			set;
		}

		[JsonIgnore]
		public virtual string verticals_json
		{
			get;
			set;
		}

		public virtual bool enabled
		{
			get;
			set;
		}

		public TemplateInteractionLevel template_interaction_level
		{
			get;
			set;
		}

		public TemplateStatus template_status
		{
			get;
			set;
		}


        /// <summary>
        /// False if template template_configuration_id key is Null
        /// </summary>
        /// <value><c>true</c> if has revision; otherwise, <c>false</c>.</value>
        public bool has_revision
        {
            get;
            set;
        }

		public TemplateConfiguration configuration
		{
			get;
			set;
		}

		public Guid[] category_ids
		{
			get;
			set;
		}

		public TemplateCategory[] categories
		{
			get;
			set;
		}

		public Guid[] vertical_ids
		{
			get;
			set;
		}

		public Vertical[] verticals
		{
			get;
			set;
		}
		
		public Guid[] template_available_language_ids
		{
			get;
			set;
		}
		
		
        /// <summary>
        /// New in API v4.3; for join location
        /// </summary>
        /// <value>The template configuration modification time.</value>
		public DateTime template_configuration_modified_utc
		{
			get;
			set;
		}

        /// <summary>
        /// Like the modified time above, this is a value type, so it reads 0 rather than null when
        /// no configuration data has been set.
        /// </summary>
        public Int32 template_configuration_version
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
		/// template_kind and template_access_level are reported as INT. template_interaction_level,
		/// template_status, has_revision, the configuration and the arrays are not listed and fall
		/// to the base.
		/// </summary>
		public override FieldType GetFieldType (string name)
        {
			switch (name)
            {
				case "template_id":
					return FieldType.GUID;
				case "template_configuration_id":
					return FieldType.GUID;
				case "template_name":
					return FieldType.STRING;
				case "template_internal_code":
					return FieldType.STRING;
				case "template_kind":
					return FieldType.INT;
				case "template_access_level":
					return FieldType.INT;
				case "template_summary":
					return FieldType.STRING;
				case "default_title":
					return FieldType.STRING;
				case "default_description":
					return FieldType.STRING;
				case "categories_json":
					return FieldType.STRING;
				case "verticals_json":
					return FieldType.STRING;
				case "enabled":
					return FieldType.BOOL;
				default:
					return base.GetFieldType (name);
			}

		}

		/// <summary>
		/// Three name columns map to ".sort" fields and two text columns to ".keyword" fields; for
		/// example, "default_title" becomes "default_title.sort" and "template_summary" becomes
		/// "template_summary.keyword". Listed names and unlisted dotted names pass through
		/// unchanged, and any other name, including null, yields an empty string.
		/// </summary>
		public static string GetSortField (string name)
        {
			switch (name)
            {
				case "template_name":
				case "default_title":
				case "template_internal_code":
					return name + ".sort";
				// The ".keyword" forms of these two names are not listed, but because they contain
				// a dot they still pass through via the default branch.
				case "template_summary":
				case "default_description":
					return name + ".keyword";
				case "template_kind":
				case "configuration":
				case "template_id":
				case "template_configuration_id":
				case "template_name.sort":
				case "default_title.sort":
				case "template_internal_code.sort":
				case "template_access_level":
				case "categories_json":
				case "template_status":
				case "verticals_json":
				case "enabled":
				case "template_interaction_level":
				case "has_revision":
				case "category_ids":
				case "vertical_ids":
				case "categories":
				case "verticals":
				case "template_available_language_ids":
                case "template_configuration_modified_utc":
                case "template_configuration_version":
					return name;
				default:
                    return name == null || name.IndexOf ('.') < 0 ? "" : name;
			}

		}
	}
}
