/*
 * Defines the brand template link model. BrandTemplate is an empty subclass of BrandTemplateInfo,
 * which joins a brand id to a template id with a disabled flag and also carries both names.
 * GetFieldType types the three ids as GUID and disabled as BOOL, passing other names to the base.
 * GetSortField turns template_name and brand_name into their '.sort' forms.
 */
using System;
using RestSharp;

namespace Norrotec.SDK.Models
{
	public class BrandTemplate : BrandTemplateInfo
	{
		public BrandTemplate()
		{
		}
	}

	public class BrandTemplateInfo : SDKModel
	{
		public BrandTemplateInfo()
		{
		}

		public virtual Guid brand_template_id { get; set; }
		public virtual Guid brand_id { get; set; }
		public virtual Guid template_id { get; set; }
		public virtual bool disabled { get; set; }
		/// <summary>
		/// These two names are not virtual and have no GetFieldType case, so their kind comes from
		/// the base lookup.
		/// </summary>
		public string template_name { get; set; }
		public string brand_name { get; set; }
		public virtual DateTime? sync_success_utc { get; set; }
		public virtual DateTime? patch_utc { get; set; }

		public override FieldType GetFieldType(string name)
		{
			switch (name)
			{
				case (nameof(brand_template_id)):
					return FieldType.GUID;
				case (nameof(brand_id)):
					return FieldType.GUID;
				case (nameof(template_id)):
					return FieldType.GUID;
				case (nameof(disabled)):
					return FieldType.BOOL;
				default:
					return base.GetFieldType(name);
			}
		}

		public static string GetSortField(string name)
		{
			switch (name)
			{

				case (nameof(template_name)):
				case (nameof(brand_name)):
					return name + ".sort";
				case (nameof(brand_template_id)):
				case (nameof(brand_id)):
				case (nameof(disabled)):
				case (nameof(template_id)):
				case nameof(template_name) + ".sort":
				case nameof(brand_name) + ".sort":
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
