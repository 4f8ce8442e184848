/*
 * Holds a user's membership in a brand: the link ids, a disabled flag, the role and the
 * multi_factor_policy, plus the brand summary, name, email and photo. GetFieldType types the link
 * ids, disabled, role and policy, and defers the rest to the base. GetSortField maps name to
 * 'name.sort' and email to 'email.keyword', returns the other listed names unchanged, and gives ''
 * for unknown names without a dot.
 */
using System;
using RestSharp;

namespace Norrotec.SDK.Models
{
	public class BrandUserInfo : SDKModel
	{
		public BrandUserInfo()
		{
		}

		public virtual Guid brand_user_id { get; set; }
		public virtual Guid brand_id { get; set; }
		public virtual Guid user_id { get; set; }
		public virtual bool disabled { get; set; }
		public virtual BrandRole role { get; set; }
		public virtual MultiFactorPolicy multi_factor_policy { get; set; }
		/// <summary>
		/// brand, name, email and profile_photo have no GetFieldType case. brand and profile_photo
		/// are still returned unchanged as sort names.
		/// </summary>
		public BrandSimple brand { get; set; }
		public string name { get; set; }
		public string email { get; set; }
		public AssetData profile_photo { get; set; }
		public virtual DateTime? sync_success_utc { get; set; }
		public virtual DateTime? patch_utc { get; set; }

		public override FieldType GetFieldType(string name)
		{
			switch (name)
			{
				case (nameof(brand_user_id)):
					return FieldType.GUID;
				case (nameof(brand_id)):
					return FieldType.GUID;
				case (nameof(user_id)):
					return FieldType.GUID;
				case (nameof(disabled)):
					return FieldType.BOOL;
				case (nameof(role)):
					return FieldType.INT;
				case (nameof(multi_factor_policy)):
					return FieldType.INT;
				default:
					return base.GetFieldType(name);
			}
		}

		public static string GetSortField(string name)
		{
			switch (name)
			{

				case (nameof(name)):
					return name + ".sort";
				case (nameof(email)):
					return name + ".keyword";
				case (nameof(role)):
				case (nameof(brand)):
				case (nameof(brand_user_id)):
				case (nameof(profile_photo)):
				case (nameof(brand_id)):
				case (nameof(disabled)):
				case (nameof(user_id)):
				case (nameof(multi_factor_policy)):
				case nameof(name) + ".sort":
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
