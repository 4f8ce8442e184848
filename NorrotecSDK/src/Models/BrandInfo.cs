/*
 * Defines the brand models. BrandBase carries a property map and a server priority, and BrandInfo
 * adds the brand's identifiers, settings, timestamps and attached data. BrandInfo overrides
 * GetFieldType so that a caller can look up a member's value kind by its name; any name not listed
 * falls back to the SDKModel base. The static GetSortField turns a requested sort name into the
 * field name that is passed on, adding a suffix for some text members and returning '' for names
 * it does not know. Neither lookup reads instance state, and they can be called in any order.
 */
using System;
using System.Collections.Generic;
using RestSharp;

namespace Norrotec.SDK.Models
{
	/// <summary>
	/// Base for BrandInfo that holds a string-to-string property map and an integer server
	/// priority. Neither name has a case in BrandInfo's GetFieldType or GetSortField, so sorting on
	/// either gives ''.
	/// </summary>
	public class BrandBase : SDKModel
	{
		public Dictionary<string,string> property_values { get; set; }
		public int server_priority { get; set; }
	}

	public class BrandInfo : BrandBase
	{
		public BrandInfo()
		{
		}

		public virtual Guid brand_id { get; set; }
		public virtual Guid user_id_creator { get; set; }
		/// <summary>
		/// Nullable Guid members such as this one hold null when no value is set, yet GetFieldType
		/// still reports them as GUID.
		/// </summary>
		public virtual Guid? server_id { get; set; }
		public virtual Guid performance_tier_id { get; set; }
		public virtual Guid cost_tier_id { get; set; }
		public virtual Guid brand_type_id { get; set; }
		public virtual Guid? brand_setting_slot_id { get; set; }
		public virtual Guid? asset_id_main { get; set; }
		public virtual Guid? asset_id_header { get; set; }
		public virtual Guid? server_id_hydrate { get; set; }
		public virtual Guid? anonymize_log_id { get; set; }
		public virtual Guid? global_cost_tier_id { get; set; }
		public virtual Guid? tenant_id { get; set; }
		public virtual string name { get; set; }
		public virtual BrandState state { get; set; }
		public virtual MultiFactorPolicy multi_factor_policy { get; set; }
		/// <summary>
		/// Marked Obsolete, so code that uses sync_version gets a build warning. GetFieldType still
		/// types the name as INT and GetSortField still accepts it.
		/// </summary>
		[Obsolete("No longer needed")]
		public virtual BrandSyncVersion sync_version { get; set; }
		public virtual Purpose purpose { get; set; }
		public virtual DateTime? release_utc { get; set; }
		public virtual DateTime? expire_utc { get; set; }
		public virtual string external_identifier { get; set; }
		public virtual string external_system { get; set; }
		public virtual string schema_version { get; set; }
		public virtual string sales_force_id { get; set; }
		public virtual string short_name { get; set; }
		public virtual string description { get; set; }
		public virtual string promotion_url { get; set; }
		public virtual DateTime? locked_utc { get; set; }
		public virtual string locked_reason { get; set; }
		public virtual string approval_notes { get; set; }
		public virtual string external_json { get; set; }
		public virtual string label_internal_notes { get; set; }
		public virtual DateTime? anonymize_after_utc { get; set; }
		public virtual DateTime? anonymized_utc { get; set; }
		public virtual string anonymize_log { get; set; }
		public virtual string brand_configuration_json { get; set; }
		/// <summary>
		/// None of the members from here to the end of the list has a case in GetFieldType, so
		/// their names go to the base lookup. Several of them, such as is_locked, created_utc and
		/// legal_filters, are still accepted by GetSortField.
		/// </summary>
		public AssetData avatar_main { get; set; }
		public UploadedFile avatar_main_upload { get; set; }
		public AssetData avatar_header { get; set; }
		public UploadedFile avatar_header_upload { get; set; }
		public QueryFilterEntry[] legal_filters { get; set; }
		public BrandConfiguration brand_configuration { get; set; }
		public bool is_locked { get; set; }
		public Guid? user_client_manager_id { get; set; }
		public Guid? industry_id { get; set; }
		public bool has_release { get; set; }
		public bool has_expire { get; set; }
		public BrandCreditsInfo credit_data { get; set; }
		public DateTime created_utc { get; set; }
		public virtual DateTime? sync_success_utc { get; set; }
		public virtual DateTime? patch_utc { get; set; }

		/// <summary>
		/// Maps a member name to its stored kind: Guid ids to GUID, text to STRING, the state,
		/// multi_factor_policy, sync_version and purpose members to INT, and nullable DateTime
		/// members to DATETIME. Matching is exact and case sensitive, so 'Name' falls through to
		/// the base.
		/// </summary>
		public override FieldType GetFieldType(string name)
		{
			switch (name)
			{
				case (nameof(brand_id)):
					return FieldType.GUID;
				case (nameof(user_id_creator)):
					return FieldType.GUID;
				case (nameof(server_id)):
					return FieldType.GUID;
				case (nameof(performance_tier_id)):
					return FieldType.GUID;
				case (nameof(cost_tier_id)):
					return FieldType.GUID;
				case (nameof(brand_type_id)):
					return FieldType.GUID;
				case (nameof(brand_setting_slot_id)):
					return FieldType.GUID;
				case (nameof(asset_id_main)):
					return FieldType.GUID;
				case (nameof(asset_id_header)):
					return FieldType.GUID;
				case (nameof(server_id_hydrate)):
					return FieldType.GUID;
				case (nameof(anonymize_log_id)):
					return FieldType.GUID;
				case (nameof(global_cost_tier_id)):
					return FieldType.GUID;
				case (nameof(tenant_id)):
					return FieldType.GUID;
				case (nameof(name)):
					return FieldType.STRING;
				case (nameof(state)):
					return FieldType.INT;
				case (nameof(multi_factor_policy)):
					return FieldType.INT;
				case (nameof(sync_version)):
					return FieldType.INT;
				case (nameof(purpose)):
					return FieldType.INT;
				case (nameof(release_utc)):
					return FieldType.DATETIME;
				case (nameof(expire_utc)):
					return FieldType.DATETIME;
				case (nameof(external_identifier)):
					return FieldType.STRING;
				case (nameof(external_system)):
					return FieldType.STRING;
				case (nameof(schema_version)):
					return FieldType.STRING;
				case (nameof(sales_force_id)):
					return FieldType.STRING;
				case (nameof(short_name)):
					return FieldType.STRING;
				case (nameof(description)):
					return FieldType.STRING;
				case (nameof(promotion_url)):
					return FieldType.STRING;
				case (nameof(locked_utc)):
					return FieldType.DATETIME;
				case (nameof(locked_reason)):
					return FieldType.STRING;
				case (nameof(approval_notes)):
					return FieldType.STRING;
				// Matched as a literal string because the class has no member with this name; the
				// legal_filters array itself has no case here.
				case "legal_filters_json":
					return FieldType.STRING;
				case (nameof(external_json)):
					return FieldType.STRING;
				case (nameof(label_internal_notes)):
					return FieldType.STRING;
				case (nameof(anonymize_after_utc)):
					return FieldType.DATETIME;
				case (nameof(anonymized_utc)):
					return FieldType.DATETIME;
				case (nameof(anonymize_log)):
					return FieldType.STRING;
				case (nameof(brand_configuration_json)):
					return FieldType.STRING;
				// Every other name, null included, goes to the base lookup.
				default:
					return base.GetFieldType(name);
			}
		}

		/// <summary>
		/// Normalises a sort name. name and short_name gain '.sort', description gains '.keyword',
		/// every other listed member comes back unchanged, and an unlisted name is returned only if
		/// it contains a dot. For example, 'name' gives 'name.sort', 'created_utc' gives
		/// 'created_utc', 'foo' gives '' and 'brand.name' gives 'brand.name'.
		/// </summary>
		public static string GetSortField(string name)
		{
			switch (name)
			{

				// Inside this method nameof(name) refers to the parameter, which is also called
				// name, so the label is the string 'name' either way.
				case (nameof(name)):
				case (nameof(short_name)):
					return name + ".sort";
				case (nameof(description)):
					return name + ".keyword";
				case (nameof(expire_utc)):
				case (nameof(locked_utc)):
				case (nameof(has_expire)):
				case (nameof(release_utc)):
				case (nameof(industry_id)):
				case (nameof(has_release)):
				case (nameof(credit_data)):
				case (nameof(created_utc)):
				case (nameof(brand_id)):
				case (nameof(user_id_creator)):
				case (nameof(asset_id_header)):
				case (nameof(external_system)):
				// Names that already carry the suffix are listed so that feeding a result back in
				// gives the same result: 'name.sort' stays 'name.sort'.
				case nameof(short_name) + ".sort":
				case (nameof(server_id)):
				case (nameof(tenant_id)):
				case nameof(name) + ".sort":
				case (nameof(is_locked)):
				case (nameof(performance_tier_id)):
				case (nameof(global_cost_tier_id)):
				case (nameof(multi_factor_policy)):
				case (nameof(external_identifier)):
				case (nameof(anonymize_after_utc)):
				case (nameof(brand_configuration)):
				case (nameof(cost_tier_id)):
				case (nameof(sync_version)):
				case (nameof(brand_type_id)):
				case (nameof(asset_id_main)):
				case (nameof(promotion_url)):
				case (nameof(locked_reason)):
				case (nameof(external_json)):
				case (nameof(anonymize_log)):
				case (nameof(legal_filters)):
				case (nameof(brand_setting_slot_id)):
				case (nameof(server_id_hydrate)):
				case (nameof(anonymize_log_id)):
				case (nameof(state)):
				case (nameof(purpose)):
				case (nameof(schema_version)):
				case (nameof(sales_force_id)):
				case (nameof(approval_notes)):
				case (nameof(anonymized_utc)):
				case "legal_filters_json":
				case (nameof(label_internal_notes)):
				case (nameof(brand_configuration_json)):
				case (nameof(user_client_manager_id)):
					return name;
				default:
					// Null, or an unknown name without a dot, yields an empty string. A dotted
					// name passes through unchecked, which is also how 'description.keyword' comes
					// back unchanged.
					if (name == null || name.IndexOf('.') < 0)
					{
						return "";
					}
					return name;
			}
		}
	}

}
