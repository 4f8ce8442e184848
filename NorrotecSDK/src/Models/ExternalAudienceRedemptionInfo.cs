using System;

namespace Norrotec.SDK.Models
{
	/// <summary>
	///  Models the table `external_audience_redemption` 
	/// </summary>
	public class ExternalAudienceRedemptionInfo : SDKModel
	{
	
		/// <summary>
		/// No description provided for this field.
		/// </summary>
		public virtual System.Guid external_audience_redemption_id { get; set; }
		
		/// <summary>
		/// No description provided for this field.
		/// </summary>
		public virtual System.Guid external_audience_id { get; set; }
		
		/// <summary>
		/// No description provided for this field.
		/// </summary>
		public virtual System.Guid user_id_requestor { get; set; }
		
		/// <summary>
		/// No description provided for this field.
		/// </summary>
		public virtual System.Guid track_reward_id { get; set; }
		
		/// <summary>
		/// No description provided for this field.
		/// </summary>
		public virtual bool should_process { get; set; }
		
		/// <summary>
		/// No description provided for this field.
		/// </summary>
		public virtual bool ignore_verification { get; set; }
		
		/// <summary>
		/// No description provided for this field.
		/// </summary>
		public virtual decimal point_modifier { get; set; }
		
		/// <summary>
		/// No description provided for this field.
		/// </summary>
		public virtual System.DateTime requested_utc { get; set; }
		
		/// <summary>
		/// No description provided for this field.
		/// </summary>
		public virtual System.Nullable<System.DateTime> process_utc { get; set; }
		
		/// <summary>
		/// No description provided for this field.
		/// </summary>
		public virtual string process_log { get; set; }
		
		/// <summary>
		/// No description provided for this field.
		/// </summary>
		public virtual string email_list { get; set; }
		
		/// <summary>
		/// No description provided for this field.
		/// </summary>
		public virtual string request_notes { get; set; }
		
		/// <summary>
		/// No description provided for this field.
		/// </summary>
		public virtual System.Nullable<System.DateTime> sync_success_utc { get; set; }
		
		/// <summary>
		/// No description provided for this field.
		/// </summary>
		public virtual System.Nullable<System.DateTime> patch_utc { get; set; }
		
		/// <summary>
		/// Gets the field type of a field.
		/// </summary>
		/// <param name="name">The name of the field to get the type for.</param>
		public override FieldType GetFieldType(string name)
		{
			// point_modifier is the only DECIMAL field. process_utc is nullable but is still typed
			// DATETIME.
			switch (name)
			{
				case "external_audience_redemption_id":
					return FieldType.GUID;
				case "external_audience_id":
					return FieldType.GUID;
				case "user_id_requestor":
					return FieldType.GUID;
				case "track_reward_id":
					return FieldType.GUID;
				case "should_process":
					return FieldType.BOOL;
				case "ignore_verification":
					return FieldType.BOOL;
				// Decimal keeps the modifier exact, so a value such as 1.5 is not subject to
				// binary floating-point rounding.
				case "point_modifier":
					return FieldType.DECIMAL;
				case "requested_utc":
					return FieldType.DATETIME;
				case "process_utc":
					return FieldType.DATETIME;
				case "process_log":
					return FieldType.STRING;
				case "email_list":
					return FieldType.STRING;
				case "request_notes":
					return FieldType.STRING;
				default:
					return base.GetFieldType(name);
			}
		}
		
		/// <summary>
		/// Gets the field name to sort by.
		/// </summary>			
		/// <param name="name">The name of the column to get the database field name for</param>
		public static string GetSortField(string name)
		{
			// All listed fields sort on their raw names, including the free-text email_list and
			// request_notes.
			switch (name)
			{
				case "external_audience_redemption_id":
				case "external_audience_id":
				case "user_id_requestor":
				case "track_reward_id":
				case "should_process":
				case "point_modifier":
				case "ignore_verification":
				case "requested_utc":
				case "request_notes":
				case "process_utc":
				case "process_log":
				case "email_list":
					return name;
				default:
					// Null or an unknown undotted name returns ""; a dotted name passes through
					// unchanged.
					if (name == null || name.IndexOf('.') < 0)
					{
						return "";
					}

					return name;

			}

		}
	}
}
