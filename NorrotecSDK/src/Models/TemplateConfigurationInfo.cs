/*
 * Describes one versioned configuration of a template: its status, kind, interaction level,
 * timestamps, response limits, tokens, action statistics and settings. Four raw *_json string
 * properties carry JsonIgnore and are left out of serialized JSON, while typed properties such as
 * tokens, missing_action_data and external_cint_settings are serialized. GetFieldType reports the
 * filter type of the stored columns. GetSortField maps a requested sort name to the field to sort
 * on, and only template_name is redirected to another field.
 */
using System;
using RestSharp;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
namespace Norrotec.SDK.Models
{
	public class TemplateConfigurationInfo : SDKModel
	{
		public TemplateConfigurationInfo()
        {
        }

		public virtual Guid template_configuration_id
		{
			get;
			set;
		}


		public virtual Guid template_id
		{
			get;
			set;
		}

		public virtual Guid? user_id_generator
		{
			get;
			set;
		}

		public virtual Guid? user_id_modifier
		{
			get;
			set;
		}


		public virtual TemplateStatus template_status
		{
			get;
			set;
		}


		public virtual Int32 version
		{
			get;
			set;
		}


		public virtual TemplateInteractionLevel template_interaction_level
		{
			get;
			set;
		}


		public virtual TemplateKind template_kind
		{
			get;
			set;
		}


		/// <summary>
		/// Non-nullable, so an unset value reads as DateTime.MinValue; finalized_utc below is
		/// nullable and can be absent.
		/// </summary>
		public virtual DateTime generated_utc
		{
			get;
			set;
		}


		public virtual DateTime modified_utc
		{
			get;
			set;
		}


		public virtual DateTime? finalized_utc
		{
			get;
			set;
		}

		public bool is_finalized
		{
			get;
			set;
		}


		public virtual Int32? max_responses
		{
			get;
			set;
		}


		public virtual Int32? min_responses
		{
			get;
			set;
		}


		public virtual Int32? default_responses
		{
			get;
			set;
		}

		/// <summary>
		/// JsonIgnore keeps this raw string out of serialized JSON; missing_action_data further
		/// down is the property that does get serialized.
		/// </summary>
		[JsonIgnore]
		public virtual string missing_action_data_json
		{
			get;
			set;
		}

		[JsonIgnore]
		public virtual string tokens_json
		{
			get;
			set;
		}

		[JsonIgnore]
		public virtual string template_kind_settings_json
		{
			get;
			set;
		}

		[JsonIgnore]
		public virtual string external_cint_settings_json
		{
			get;
			set;
		}

		public TemplateToken[] tokens
		{
			get;
			set;
		}

		public ActionStat[] action_stats
		{
			get;
			set;
		}

		public  ExternalCintSetting external_cint_settings
		{
			get;
			set;
		}
		
		public TemplateMonadicSetting template_monadic_settings
		{
			get;
			set;
		}

		public string user_id_modifier_name
		{
			get;
			set;
		}

		public TemplateActionMissingData[] missing_action_data
		{
			get;
			set;
		}

        /// <summary>
        /// Used in lists
        /// </summary>
        /// <value>The name of the template.</value>
        public string template_name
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
		/// Enum properties such as template_status and template_kind are reported as INT.
		/// is_finalized, template_name, user_id_modifier_name and the object-valued properties are
		/// not listed and fall to the base implementation.
		/// </summary>
		public override FieldType GetFieldType (string name)
        {
			switch (name)
            {
				case "template_configuration_id":
					return FieldType.GUID;
				case "template_id":
					return FieldType.GUID;
				case "user_id_generator":
					return FieldType.GUID;
				case "user_id_modifier":
					return FieldType.GUID;
				case "template_status":
					return FieldType.INT;
				case "version":
					return FieldType.INT;
				case "template_interaction_level":
					return FieldType.INT;
				case "template_kind":
					return FieldType.INT;
				case "generated_utc":
					return FieldType.DATETIME;
				case "modified_utc":
					return FieldType.DATETIME;
				case "finalized_utc":
					return FieldType.DATETIME;
				case "max_responses":
					return FieldType.INT;
				case "min_responses":
					return FieldType.INT;
				case "default_responses":
					return FieldType.INT;
				case "missing_action_data_json":
					return FieldType.STRING;
				case "tokens_json":
					return FieldType.STRING;
				case "template_kind_settings_json":
					return FieldType.STRING;
				case "external_cint_settings_json":
					return FieldType.STRING;
				default:
					return base.GetFieldType (name);
			}

		}

		/// <summary>
		/// Every listed name passes through unchanged except template_name, including object-valued
		/// ones like tokens and action_stats. An unlisted dotted name also passes through, but an
		/// unlisted undotted or null name yields an empty string; for example, "patch_utc" and
		/// "sync_success_utc" both give "".
		/// </summary>
		public static string GetSortField (string name)
        {
			switch (name)
            {
                case "template_name":
                    {
                        return name + ".sort";
                    }
				case "template_kind":
				case "generated_utc":
				case "finalized_utc":
				case "max_responses":
				case "min_responses":
				case "template_configuration_id":
				case "template_monadic_settings":
				case "template_id":
				case "tokens_json":
				case "user_id_generator":
				case "default_responses":
				case "user_id_modifier":
				case "template_status":
				case "version":
				case "template_interaction_level":
				case "modified_utc":
				case "is_finalized":
				case "action_stats":
				case "missing_action_data_json":
				case "template_kind_settings_json":
				case "external_cint_settings_json":
				case "tokens":
				case "external_cint_settings":
				case "user_id_modifier_name":
				case "missing_action_data":
                case "template_name.sort":
					return name;
				default:
					return name == null || name.IndexOf ('.') < 0 ? "" : name;
			}

		}
	}
}
