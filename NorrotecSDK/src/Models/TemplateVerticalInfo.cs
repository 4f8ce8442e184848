/*
 * Links one template to one vertical by id, with its own link id, and supplies field types and
 * sort fields for queries.
 */
using System;
using RestSharp;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
namespace Norrotec.SDK.Models
{
	public class TemplateVerticalInfo : SDKModel
	{
		public TemplateVerticalInfo()
        {
        }

		public virtual Guid template_vertical_id
		{
			get;
			set;
		}


		public virtual Guid template_id
		{
			get;
			set;
		}


		public virtual Guid vertical_id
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
				case "template_vertical_id":
					return FieldType.GUID;
				case "template_id":
					return FieldType.GUID;
				case "vertical_id":
					return FieldType.GUID;
				default:
					return base.GetFieldType (name);
			}
		}

		/// <summary>
		/// Only the three ids are listed, and they pass through unchanged. Other dotted names pass
		/// through, while undotted or null names give an empty string.
		/// </summary>
		public static string GetSortField (string name)
        {
			switch (name)
            {
				case "template_vertical_id":
				case "template_id":
				case "vertical_id":
					return name;
				default:
					return name == null || name.IndexOf ('.') < 0 ? "" : name;
			}

		}
	}
}
