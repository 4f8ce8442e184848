/*
 * Model for a MaxDiff metric: an id, an int priority, a name, and high and low label strings.
 * GetFieldType types these five and leaves every other name to the base.
 */
namespace Norrotec.SDK.Models
{
	using System;
	
	public class MaxDiffMetricInfo : Norrotec.SDK.SDKModel
	{
		public MaxDiffMetricInfo()
		{
		}
		
		
		public virtual System.Guid maxdiff_metric_id { get; set; }
				
		public virtual int priority { get; set; }
		
		
		public virtual string maxdiff_metric_name { get; set; }
		
		
		public virtual string metric_label_high { get; set; }
		
		
		public virtual string metric_label_low { get; set; }
	
		public virtual System.DateTime? sync_success_utc { get; set; }
		
		public virtual System.DateTime? patch_utc { get; set; }

		public override FieldType GetFieldType(string name)
		{
			switch (name)
			{
				case "maxdiff_metric_id": return FieldType.GUID;
				case "priority": return FieldType.INT;
				case "maxdiff_metric_name": return FieldType.STRING;
				case "metric_label_high": return FieldType.STRING;
				case "metric_label_low": return FieldType.STRING;
			}
			return base.GetFieldType(name);
		}
		
		/// <summary>
		/// Only maxdiff_metric_name is redirected, to maxdiff_metric_name.sort. The two label
		/// strings are also text but are returned under their plain names. Other dotted names pass
		/// through, and unlisted plain names or null yield an empty string.
		/// </summary>
		public static string GetSortField(string name)
		{
			switch (name)
			{
				case "maxdiff_metric_id":
				case "priority":
				case "maxdiff_metric_name.sort":
				case "metric_label_high":
				case "metric_label_low":
					return name;
				case "maxdiff_metric_name":
					return name + ".sort";
			}
			return name != null && name.IndexOf('.') >= 0 ? name : "";
		}

	}
}
