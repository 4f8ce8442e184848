/*
 * Holds a template category's id, name and summary, along with the field-type and sort-field
 * lookups that the query layer uses for these columns.
 */
using System;
using RestSharp;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
namespace Norrotec.SDK.Models
{
	public class TemplateCategoryInfo : SDKModel
	{
		public TemplateCategoryInfo()
        {
        }

		public virtual Guid template_category_id
		{
			get;
			set;
		}


		public virtual string category_name
		{
			get;
			set;
		}


		public virtual string category_summary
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

		public override FieldType GetFieldType (string name)
        {
			switch (name)
            {
				case "template_category_id":
					return FieldType.GUID;
				case "category_name":
					return FieldType.STRING;
				case "category_summary":
					return FieldType.STRING;
				default:
					return base.GetFieldType (name);
			}
		}

		/// <summary>
		/// category_name sorts on "category_name.sort" and category_summary on
		/// "category_summary.keyword". The id and "category_name.sort" pass through, as does any
		/// other dotted name, while an undotted or null name gives an empty string.
		/// </summary>
		public static string GetSortField (string name)
        {
			switch (name)
            {
				case "category_name":
					return name + ".sort";
				case "category_summary":
					return name + ".keyword";
				case "template_category_id":
				case "category_name.sort":
					return name;
				default:
					return name == null || name.IndexOf ('.') < 0 ? "" : name;
			}

		}
	}
}
