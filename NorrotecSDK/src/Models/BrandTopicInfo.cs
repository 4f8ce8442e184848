/*
 * Holds a brand-to-topic link with its own id, the brand and topic ids, and two names.
 * GetFieldType types the ids as GUID and defers other names to the base. GetSortField gives
 * topic_name and name a '.keyword' suffix and returns the ids unchanged. Names outside the switch,
 * including null, drop to the checks after it.
 */
using System;
using RestSharp;

namespace Norrotec.SDK.Models
{
	public class BrandTopicInfo : SDKModel
	{
		public BrandTopicInfo()
		{
		}

		public virtual Guid brand_topic_id { get; set; }
		public virtual Guid brand_id { get; set; }
		public virtual Guid topic_id { get; set; }
		public string topic_name { get; set; }
		public string name { get; set; }
		public virtual DateTime? sync_success_utc { get; set; }
		public virtual DateTime? patch_utc { get; set; }

		public override FieldType GetFieldType(string name)
		{
			switch (name)
			{
				case (nameof(brand_topic_id)):
					return FieldType.GUID;
				case (nameof(brand_id)):
					return FieldType.GUID;
				case (nameof(topic_id)):
					return FieldType.GUID;
				default:
					return base.GetFieldType(name);
			}
		}

		public static string GetSortField(string name)
		{
			switch (name)
			{

				case (nameof(topic_name)):
				case (nameof(name)):
					return name + ".keyword";
				case (nameof(brand_topic_id)):
				case (nameof(brand_id)):
				case (nameof(topic_id)):
					return name;
			}
			if (name == null || name.IndexOf('.') < 0)
			{
				return "";
			}
			return name;
		}
	}

}
