/*
 * Names one metric tied to a template by template_id, and supplies the field types and sort fields
 * used when these records are queried.
 */
using System;
using RestSharp;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
namespace Norrotec.SDK.Models
{
	public class TemplateMetricInfo : SDKModel
	{
		public TemplateMetricInfo()
        {
        }

        public virtual Guid template_metric_id
		{
			get;
			set;
		}


		public virtual Guid template_id
		{
			get;
			set;
		}


		public virtual string metric_name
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
				case "template_metric_id":
					return FieldType.GUID;
				case "template_id":
					return FieldType.GUID;
				case "metric_name":
					return FieldType.STRING;
				default:
					return base.GetFieldType (name);
			}
		}
		
		/// <summary>
		/// metric_name sorts on "metric_name.sort"; the ids and "metric_name.sort" pass through
		/// unchanged. Any other name containing a dot passes through, and an undotted or null name
		/// gives an empty string.
		/// </summary>
		public static string GetSortField (string name) 
        {
			switch (name)
            {
				case "metric_name":
					return name + ".sort";
				case "template_metric_id":
				case "template_id":
				case "metric_name.sort":
					return name;
				default:
					return name == null || name.IndexOf ('.') < 0 ? "" : name;
			}

		}
	}
}
