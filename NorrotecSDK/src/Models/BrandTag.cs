/*
 * Defines the brand tag model. BrandTag adds nothing to BrandTagInfo, which holds the tag's ids,
 * name, kind and system tag text. GetFieldType types six of its members by name and defers every
 * other name to the SDKModel base. GetSortField maps tag_name to 'tag_name.sort', returns the
 * other listed names unchanged, and gives '' for null or for unknown names without a dot.
 */
using System;
using RestSharp;

namespace Norrotec.SDK.Models
{
	public class BrandTag : BrandTagInfo
	{
		public BrandTag()
		{
		}
	}

	public class BrandTagInfo : SDKModel
	{
		public BrandTagInfo()
		{
		}

		public virtual Guid brand_tag_id { get; set; }
		public virtual Guid brand_id { get; set; }
		public virtual Guid? user_id_creator { get; set; }
		public virtual string tag_name { get; set; }
		public virtual SystemBrandTagKind system_brand_tag_kind { get; set; }
		public virtual string system_tag { get; set; }
		/// <summary>
		/// created_utc is accepted by GetSortField but has no case in GetFieldType, so its kind
		/// comes from the base.
		/// </summary>
		public DateTime created_utc { get; set; }
		public virtual DateTime? sync_success_utc { get; set; }
		public virtual DateTime? patch_utc { get; set; }

		public override FieldType GetFieldType(string name)
		{
			switch (name)
			{
				case (nameof(brand_tag_id)):
					return FieldType.GUID;
				case (nameof(brand_id)):
					return FieldType.GUID;
				case (nameof(user_id_creator)):
					return FieldType.GUID;
				case (nameof(tag_name)):
					return FieldType.STRING;
				case (nameof(system_brand_tag_kind)):
					return FieldType.INT;
				case (nameof(system_tag)):
					return FieldType.STRING;
				default:
					return base.GetFieldType(name);
			}
		}

		public static string GetSortField(string name)
		{
			switch (name)
			{

				case (nameof(tag_name)):
					return name + ".sort";
				case (nameof(brand_id)):
				case (nameof(brand_tag_id)):
				case (nameof(user_id_creator)):
				case nameof(tag_name) + ".sort":
				case (nameof(system_brand_tag_kind)):
				case (nameof(system_tag)):
				case (nameof(created_utc)):
					return name;
				default:
					// For example, 'kind' gives '' while 'brand.name' is returned unchanged.
					if (name == null || name.IndexOf('.') < 0)
					{
						return "";
					}
					return name;
			}
		}
	}

}
