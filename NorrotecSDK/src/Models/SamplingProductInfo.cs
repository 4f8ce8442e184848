/*
 * Models one product stock line in a sampling contract for JSON transport and sorted queries.
 * Stored members, including inventory_count, carry no ignore setting. The creator, the consumer
 * name and the reserved, consumed and available counts are omitted when null or zero. GetFieldType
 * and the static GetSortField map field names for typed filtering and for sorting.
 */
using Newtonsoft.Json;
using System;

namespace Norrotec.SDK.Models
{
	public class SamplingProductInfo: SDKModel
	{
		public SamplingProductInfo() { }
		
		public virtual System.Guid sampling_product_id { get; set; }
		
		public virtual System.Guid sampling_contract_id { get; set; }
		
		public virtual System.Guid user_id_operator { get; set; }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
		public UserSimple creator { get; set; }
		
		public virtual System.Nullable<System.Guid> webhook_consumer_id { get; set; }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
		public string consumer_name { get; set; }
		
		public virtual System.Guid brand_id { get; set; }
		
		public virtual System.DateTime added_utc { get; set; }
		
		public virtual string product_name { get; set; }
		
		public virtual string product_id { get; set; }
		
		public virtual int inventory_count { get; set; }
		
		public virtual string product_notes { get; set; }

        /// <summary>
        /// A zero reserved, consumed or available count is dropped from the JSON. A reader still
        /// gets zero back, since that is the default either way.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
		public int reserved_count { get; set; }
		
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
		public int consumed_count { get; set; }
		
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
		public int available_count { get; set; }
		
		/// <summary>Indicates that this entry was successfully synchronized to a misbehaving datasource.</summary>
		public virtual System.Nullable<System.DateTime> sync_success_utc { get; set; }
        
        /// <summary>On a patch operation where the caller sets this value, we will force the OCC to a new value.</summary>
        public virtual System.Nullable<System.DateTime> patch_utc { get; set; }
		
		/// <summary>
		/// Only stored members are listed. creator, consumer_name and the three counts fall back to
		/// STRING through SDKModel.
		/// </summary>
		public override FieldType GetFieldType(string name)
		{
			switch (name)
			{
				case "sampling_product_id": return FieldType.GUID;
				case "sampling_contract_id": return FieldType.GUID;
				case "user_id_operator": return FieldType.GUID;
				case "webhook_consumer_id": return FieldType.GUID;
				case "brand_id": return FieldType.GUID;
				case "added_utc": return FieldType.DATETIME;
				case "product_name": return FieldType.STRING;
				case "product_id": return FieldType.STRING;
				case "inventory_count": return FieldType.INT;
				case "product_notes": return FieldType.STRING;
				default: return base.GetFieldType(name);
			}
		}
		public static string GetSortField(string name) 
		{
			switch (name)
			{
				case "sampling_product_id" : return name;
				case "sampling_contract_id" : return name;
				case "user_id_operator" : return name;
				case "creator" : return name;
				case "webhook_consumer_id" : return name;
				case "consumer_name" : return name;
				case "brand_id" : return name;
				case "added_utc" : return name;
				// product_name and product_id sort on their .sort sub-fields, and product_notes
				// sorts on .keyword. Passing a suffixed name such as "product_id.sort" returns it
				// unchanged.
				case "product_name" : return name + ".sort";
				case "product_name.sort" : return name;
				case "product_id" : return name + ".sort";
				case "product_id.sort" : return name;
				case "inventory_count" : return name;
				case "product_notes" : return name + ".keyword";
				case "reserved_count" : return name;
				case "consumed_count" : return name;
				case "available_count" : return name;
			}
			// Unlisted names with a dot pass through; all other unlisted or null names return an
			// empty string.
			if (name != null && name.IndexOf('.') >= 0) return name;
			return "";
		}
	}
}
