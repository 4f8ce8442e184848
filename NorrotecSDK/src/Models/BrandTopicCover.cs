/*
 * Defines the brand topic cover model, whose info class links an optional cover asset to a brand
 * topic and carries the asset data and an upload slot. GetFieldType types the three ids as GUID.
 * GetSortField accepts only those three ids, unchanged, so 'cover' gives '' while any dotted name
 * passes through.
 */
using System;
using RestSharp;

namespace Norrotec.SDK.Models
{
	public class BrandTopicCover : BrandTopicCoverInfo
	{
		public BrandTopicCover()
		{
		}
	}

	public class BrandTopicCoverInfo : SDKModel
	{
		public BrandTopicCoverInfo()
		{
		}

		public virtual Guid brand_topic_cover_id { get; set; }
		public virtual Guid brand_topic_id { get; set; }
		public virtual Guid? asset_id { get; set; }
		public AssetData cover { get; set; }
		public UploadedFile cover_upload { get; set; }
		public virtual DateTime? sync_success_utc { get; set; }
		public virtual DateTime? patch_utc { get; set; }

		public override FieldType GetFieldType(string name)
		{
			switch (name)
			{
				case (nameof(brand_topic_cover_id)):
					return FieldType.GUID;
				case (nameof(brand_topic_id)):
					return FieldType.GUID;
				case (nameof(asset_id)):
					return FieldType.GUID;
				default:
					return base.GetFieldType(name);
			}
		}

		public static string GetSortField(string name)
		{
			switch (name)
			{

				case (nameof(brand_topic_cover_id)):
				case (nameof(brand_topic_id)):
				case (nameof(asset_id)):
					return name;
				default:
					if (name == null || name.IndexOf('.') < 0)
					{
						return "";
					}
					return name;
			}
		}
	}

}
