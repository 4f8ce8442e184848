/*
 * Defines the brand type model: an id, an integer priority, an external identifier and a name.
 * GetFieldType types these four by name and defers others to the base. GetSortField maps
 * brand_type_name to 'brand_type_name.sort', while the other three names, and the suffixed name
 * itself, come back unchanged.
 */
using System;
using RestSharp;

namespace Norrotec.SDK.Models
{
	public class BrandType : BrandTypeInfo
	{
		public BrandType()
		{
		}
	}

	public class BrandTypeInfo : SDKModel
	{
		public BrandTypeInfo()
		{
		}

		public virtual Guid brand_type_id { get; set; }
		public virtual int priority { get; set; }
		public virtual string external_identifier { get; set; }
		public virtual string brand_type_name { get; set; }
		public virtual DateTime? sync_success_utc { get; set; }
		public virtual DateTime? patch_utc { get; set; }

		public override FieldType GetFieldType(string name)
		{
			switch (name)
			{
				case (nameof(brand_type_id)):
					return FieldType.GUID;
				case (nameof(priority)):
					return FieldType.INT;
				case (nameof(external_identifier)):
					return FieldType.STRING;
				case (nameof(brand_type_name)):
					return FieldType.STRING;
				default:
					return base.GetFieldType(name);
			}
		}

		public static string GetSortField(string name)
		{
			switch (name)
			{

				case (nameof(brand_type_name)):
					return name + ".sort";
				case (nameof(brand_type_id)):
				case (nameof(priority)):
				case (nameof(external_identifier)):
				case nameof(brand_type_name) + ".sort":
					return name;
			}
			// Reached by any name not matched above; null or a name without a dot gives ''.
			if (name == null || name.IndexOf('.') < 0)
			{
				return "";
			}
			return name;
		}
	}

}
