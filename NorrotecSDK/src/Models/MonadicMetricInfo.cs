using System;
using Newtonsoft.Json;

namespace Norrotec.SDK.Models
{
/// <summary>
/// The info-style model for MonadicMetric. "Info-style", in our parlance, means public columns only (no confidential or denormalized data)
/// </summary>
public class MonadicMetricInfo : SDKModel
{
	/// <summary>
	/// Info-style model for monadic metrics; priority is an INT column and is sortable like the
	/// others.
	/// </summary>
	public virtual Guid monadic_metric_id { get; set; }
	public virtual int priority { get; set; }
	public virtual string monadic_metric_name { get; set; }
	public virtual string metric_label_text { get; set; }
	public virtual string metric_label_high { get; set; }
	public virtual string metric_label_low { get; set; }
	public virtual bool is_label_editable { get; set; }
	
	public virtual DateTime? sync_success_utc { get; set; }
	public virtual DateTime? patch_utc { get; set; }
	/// <summary>
	/// Returns the equivalent of a client type (for client naming standards purposes)
	/// </summary>
	/// <param name="name"></param>
	/// <returns></returns>
	public override FieldType GetFieldType(string name)
	{
		// Any name not listed is resolved by the base class.
		switch(name){
			case "monadic_metric_id" : return FieldType.GUID;
			case "priority" : return FieldType.INT;
			case "monadic_metric_name" : return FieldType.STRING;
			case "metric_label_text" : return FieldType.STRING;
			case "metric_label_high" : return FieldType.STRING;
			case "metric_label_low" : return FieldType.STRING;
			case "is_label_editable" : return FieldType.BOOL;
		}
		return base.GetFieldType(name);
	}
	/// <summary>
	/// Sorting by monadic_metric_name is redirected to its ".sort" key: "monadic_metric_name" gives
	/// "monadic_metric_name.sort". The redirected key is also accepted directly, so a second pass
	/// returns it unchanged.
	/// </summary>
	public static string GetSortField(string name)
	{
		switch(name){
			case "monadic_metric_name" : return name + ".sort";
			case "monadic_metric_id" :
			case "metric_label_text" :
			case "metric_label_high" :
			case "is_label_editable" :
			case "priority" :
			case "monadic_metric_name.sort" :
			case "metric_label_low" :
			return name;
			// Dotted names pass through unchecked; unlisted plain names and null give an empty
			// string.
			default : return name != null && name.IndexOf('.') >= 0 ? name : "";
		}
	}
	
}
}
