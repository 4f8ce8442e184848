using System;

namespace Norrotec.SDK.Models
{
	/// <summary>
	///  Models the table `external_audience_redemption_detail` 
	/// </summary>
	public class ExternalAudienceRedemptionDetailInfo : SDKModel
	{
	
		/// <summary>
		/// No description provided for this field.
		/// </summary>
		public virtual System.Guid external_audience_redemption_detail_id { get; set; }
		
		/// <summary>
		/// No description provided for this field.
		/// </summary>
		public virtual System.Guid external_audience_redemption_id { get; set; }
		
		/// <summary>
		/// No description provided for this field.
		/// </summary>
		public virtual System.Guid user_id { get; set; }
		
		/// <summary>
		/// No description provided for this field.
		/// </summary>
		public virtual System.Guid user_track_reward_id { get; set; }
		
		/// <summary>
		/// No description provided for this field.
		/// </summary>
		public virtual System.Int32 points_consumed { get; set; }
		
		/// <summary>
		/// No description provided for this field.
		/// </summary>
		public virtual System.Int32 points_adjusted { get; set; }
		
		/// <summary>
		/// No description provided for this field.
		/// </summary>
		public virtual bool success { get; set; }
		
		/// <summary>
		/// No description provided for this field.
		/// </summary>
		public virtual string message { get; set; }
		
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
			// points_consumed and points_adjusted are Int32 and are typed as INT. success is a
			// BOOL.
			switch (name)
			{
				case "external_audience_redemption_detail_id":
					return FieldType.GUID;
				case "external_audience_redemption_id":
					return FieldType.GUID;
				case "user_id":
					return FieldType.GUID;
				case "user_track_reward_id":
					return FieldType.GUID;
				// These are whole point counts. A fractional value cannot be stored.
				case "points_consumed":
					return FieldType.INT;
				case "points_adjusted":
					return FieldType.INT;
				case "success":
					return FieldType.BOOL;
				case "message":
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
			// Every listed field sorts on its raw name; none has a ".sort" or ".keyword" variant.
			switch (name)
			{
				case "external_audience_redemption_detail_id":
				case "external_audience_redemption_id":
				case "user_id":
				case "success":
				case "message":
				case "user_track_reward_id":
				case "points_consumed":
				case "points_adjusted":
					return name;
				default:
					// Null or an unknown undotted name gives ""; an unknown dotted name passes
					// through unchanged.
					if (name == null || name.IndexOf('.') < 0)
					{
						return "";
					}

					return name;

			}

		}
	}
}
