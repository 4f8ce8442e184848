/*
 * Records one translation of a template configuration into a language: when it was submitted, how
 * many actions and items were translated, and the translation payload as a JSON string. The
 * language name and codes are carried alongside but are not typed by GetFieldType. GetSortField
 * redirects the three language text fields to their ".sort" forms.
 */
using System;
using RestSharp;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
namespace Norrotec.SDK.Models
{
	public class TemplateTranslationInfo : SDKModel
	{
		public TemplateTranslationInfo()
        {
        }

		public virtual Guid template_translation_id
		{
			get;
			set;
		}


		public virtual Guid template_configuration_id
		{
			get;
			set;
		}


		public virtual Guid language_id
		{
			get;
			set;
		}


		/// <summary>
		/// Non-nullable, so an unset value reads as DateTime.MinValue rather than null.
		/// </summary>
		public virtual System.DateTime submitted_utc
		{
			get;
			set;
		}


		public virtual Int32 actions_translated_count
		{
			get;
			set;
		}


		public virtual Int32 items_translated_count
		{
			get;
			set;
		}


		public virtual string translation_json
		{
			get;
			set;
		}	

		public string language_name
		{
			get;
			set;
		}

		public string language_code_short
		{
			get;
			set;
		}

		public string language_code_long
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
		/// language_name, language_code_short and language_code_long are not listed here and fall
		/// to the base, even though GetSortField handles them.
		/// </summary>
		public override FieldType GetFieldType (string name)
        {
			switch (name)
            {
				case "template_translation_id":
					return FieldType.GUID;
				case "template_configuration_id":
					return FieldType.GUID;
				case "language_id":
					return FieldType.GUID;
				case "submitted_utc":
					return FieldType.DATETIME;
				case "actions_translated_count":
					return FieldType.INT;
				case "items_translated_count":
					return FieldType.INT;
				case "translation_json":
					return FieldType.STRING;
				default:
					return base.GetFieldType (name);
			}

		}

		/// <summary>
		/// For example, "language_name" becomes "language_name.sort", while "submitted_utc" passes
		/// through unchanged. An unlisted undotted name such as "patch_utc" or a null name gives an
		/// empty string.
		/// </summary>
		public static string GetSortField (string name) 
        {
			switch (name)
            {
				case "language_name":
				case "language_code_short":
				case "language_code_long":
					return name + ".sort";
				case "submitted_utc":
				case "language_name.sort":
				case "template_translation_id":
				case "language_code_long.sort":
				case "template_configuration_id":
				case "language_id":
				case "actions_translated_count":
				case "language_code_short.sort":
				case "items_translated_count":
				case "translation_json":
					return name;
				default:
                    return name == null || name.IndexOf ('.') < 0 ? "" : name;
			}

		}
	}
}
