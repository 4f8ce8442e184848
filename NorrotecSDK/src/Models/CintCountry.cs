/*
 * Defines the country model and its language link model, each with an empty subclass.
 * CintCountryInfo holds the country's id, cint_indentifier and name, optional range bounds, flags,
 * a default language and a price tier, plus an array of CintCountryLanguage entries. Both info
 * classes type their stored members in GetFieldType and defer other names to the SDKModel base.
 * Their GetSortField methods map the name member to a '.sort' form, return the other listed names
 * unchanged, and give '' for unknown names without a dot.
 */
using System;
using RestSharp;

namespace Norrotec.SDK.Models
{
	public class CintCountry : CintCountryInfo
	{
		public CintCountry()
		{
		}
	}

	public class CintCountryLanguage : CintCountryLanguageInfo
	{
		public CintCountryLanguage()
		{
		}
	}

	public class CintCountryLanguageInfo : SDKModel
	{
		public CintCountryLanguageInfo()
		{
		}

		public virtual Guid cint_country_language_id { get; set; }
		public virtual Guid cint_country_id { get; set; }
		public virtual Guid language_id { get; set; }
		/// <summary>
		/// language_name has no GetFieldType case, but it sorts as 'language_name.sort'.
		/// </summary>
		public string language_name { get; set; }
		public virtual DateTime? sync_success_utc { get; set; }
		public virtual DateTime? patch_utc { get; set; }

		public override FieldType GetFieldType(string name)
		{
			switch (name)
			{
				case (nameof(cint_country_language_id)):
					return FieldType.GUID;
				case (nameof(cint_country_id)):
					return FieldType.GUID;
				case (nameof(language_id)):
					return FieldType.GUID;
				default:
					return base.GetFieldType(name);
			}
		}

		/// <summary>
		/// This variant handles unknown names after the switch rather than in a default branch,
		/// with the same result: 'x' gives '' and 'a.b' gives 'a.b'.
		/// </summary>
		public static string GetSortField(string name)
		{
			switch (name)
			{

				case (nameof(language_name)):
					return name + ".sort";
				case (nameof(cint_country_language_id)):
				case (nameof(cint_country_id)):
				case (nameof(language_id)):
				case (nameof(language_name) + ".sort"):
					return name;
			}
			if (name == null || name.IndexOf('.') < 0)
			{
				return "";
			}
			return name;
		}
	}

	public class CintCountryInfo : SDKModel
	{
		public CintCountryInfo()
		{
		}

		public virtual Guid cint_country_id { get; set; }
		public virtual int cint_indentifier { get; set; }
		public virtual string cint_country_name { get; set; }
		/// <summary>
		/// The four range bounds are nullable ints, and GetFieldType types all of them as INT. Null
		/// means that bound holds no value.
		/// </summary>
		public virtual int? valid_incidence_rate_range_min { get; set; }
		public virtual int? valid_incidence_rate_range_max { get; set; }
		public virtual int? valid_length_of_interview_range_min { get; set; }
		public virtual int? valid_length_of_interview_range_max { get; set; }
		public virtual bool postal_code_targeting_enabled { get; set; }
		public virtual bool show_in_ui { get; set; }
		/// <summary>
		/// is_default is a nullable bool, so it can be true, false or null. GetFieldType reports
		/// BOOL for it, as it does for the non-nullable flags.
		/// </summary>
		public virtual bool? is_default { get; set; }
		public virtual int? age_min { get; set; }
		public virtual bool has_gdpr { get; set; }
		public virtual Guid? default_language_id { get; set; }
		public virtual int? price_tier { get; set; }
		/// <summary>
		/// languages has no GetFieldType case, so its kind comes from the base lookup, but
		/// GetSortField accepts 'languages' unchanged.
		/// </summary>
		public CintCountryLanguage[] languages { get; set; }
		public virtual DateTime? sync_success_utc { get; set; }
		public virtual DateTime? patch_utc { get; set; }

		public override FieldType GetFieldType(string name)
		{
			switch (name)
			{
				case (nameof(cint_country_id)):
					return FieldType.GUID;
				case (nameof(cint_indentifier)):
					return FieldType.INT;
				case (nameof(cint_country_name)):
					return FieldType.STRING;
				case (nameof(valid_incidence_rate_range_min)):
					return FieldType.INT;
				case (nameof(valid_incidence_rate_range_max)):
					return FieldType.INT;
				case (nameof(valid_length_of_interview_range_min)):
					return FieldType.INT;
				case (nameof(valid_length_of_interview_range_max)):
					return FieldType.INT;
				case (nameof(postal_code_targeting_enabled)):
					return FieldType.BOOL;
				case (nameof(show_in_ui)):
					return FieldType.BOOL;
				case (nameof(is_default)):
					return FieldType.BOOL;
				case (nameof(age_min)):
					return FieldType.INT;
				case (nameof(has_gdpr)):
					return FieldType.BOOL;
				case (nameof(default_language_id)):
					return FieldType.GUID;
				case (nameof(price_tier)):
					return FieldType.INT;
				default:
					return base.GetFieldType(name);
			}
		}

		/// <summary>
		/// For example, 'cint_country_name' gives 'cint_country_name.sort', 'price_tier' gives
		/// 'price_tier' and 'region' gives ''.
		/// </summary>
		public static string GetSortField(string name)
		{
			switch (name)
			{

				case (nameof(cint_country_name)):
					return name + ".sort";
				case (nameof(cint_country_id)):
				case (nameof(cint_indentifier)):
				case (nameof(cint_country_name) + ".sort"):
				case (nameof(valid_incidence_rate_range_min)):
				case (nameof(valid_incidence_rate_range_max)):
				case (nameof(valid_length_of_interview_range_min)):
				case (nameof(valid_length_of_interview_range_max)):
				case (nameof(postal_code_targeting_enabled)):
				case (nameof(show_in_ui)):
				case (nameof(is_default)):
				case (nameof(price_tier)):
				case (nameof(age_min)):
				case (nameof(has_gdpr)):
				case (nameof(default_language_id)):
				case (nameof(languages)):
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
