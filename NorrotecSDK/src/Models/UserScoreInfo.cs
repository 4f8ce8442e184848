/*
 * Holds one scoring result for a user: the decimal score, a success flag, the score kind and an
 * optional provider kind, logs, a rule violation string and an external device id. Raw external
 * JSON is kept on the object but excluded from Json.NET serialization. Field-type and sort-field
 * lookups cover every score field.
 */
#pragma warning disable 1591

using System;
using Newtonsoft.Json;

namespace Norrotec.SDK.Models
{
	public class UserScoreInfo : SDKModel
	{
		public UserScoreInfo() : base() { }
		
		public virtual System.Guid user_score_id { get; set; }
		public virtual System.Guid user_id { get; set; }
		public virtual System.Decimal score { get; set; }
		public virtual System.Boolean score_success { get; set; }
		/// <summary>
		/// With JsonIgnore, Json.NET skips external_json both when writing and when reading.
		/// GetFieldType and GetSortField still list it.
		/// </summary>
		[JsonIgnore]
		public virtual System.String external_json { get; set; }
		public virtual UserScoreKind user_score_kind { get; set; }
		/// <summary>
		/// Nullable enum, so null means no provider kind is set. GetFieldType still reports it as
		/// INT.
		/// </summary>
		public virtual Nullable<UserScoreProviderKind> user_score_provider_kind { get; set; }
		public virtual System.String score_log { get; set; }
		public virtual System.String rule_score_violation { get; set; }
		public virtual System.String external_device_id { get; set; }
		public virtual Nullable<System.DateTime> sync_success_utc { get; set; }
		public virtual Nullable<System.DateTime> patch_utc { get; set; }

		/// <summary>
		/// score is the only DECIMAL here, and both enum kinds report INT.
		/// </summary>
		public override FieldType GetFieldType(string name)
		{
                        switch (name)
      						{
      							case "user_score_id": return FieldType.GUID;
							case "user_id": return FieldType.GUID;
							case "score": return FieldType.DECIMAL;
							case "score_success": return FieldType.BOOL;
							case "external_json": return FieldType.STRING;
							case "user_score_kind": return FieldType.INT;
							case "user_score_provider_kind": return FieldType.INT;
							case "score_log": return FieldType.STRING;
							case "rule_score_violation": return FieldType.STRING;
							case "external_device_id": return FieldType.STRING;
												default: return base.GetFieldType(name);
      						}
		}

		/// <summary>
		/// All ten listed fields, including the JSON-ignored external_json, return unchanged. The
		/// timestamps give "".
		/// </summary>
		public static String GetSortField(String name)
		{
                        switch (name)
      						{
							case "user_score_id": 
							case "score_success": 
							case "external_json": 
							case "user_id": 
							case "score": 
							case "user_score_kind": 
							case "user_score_provider_kind": 
							case "score_log": 
							case "rule_score_violation": 
							case "external_device_id": return name;
						default: if(name == null || name.IndexOf('.') < 0 ) { return ""; } return name;
      						}
		}   

   		

		
	}
}
