/*
 * Records an operator's points adjustment to a user track: an integer point change, reward status,
 * notes, consumed and calculated available points, and a stamp. Field-type and sort-field lookups
 * cover every declared adjustment field.
 */
#pragma warning disable 1591

using System;

namespace Norrotec.SDK.Models
{
	public class UserTrackAdjustmentInfo : SDKModel
	{
		public UserTrackAdjustmentInfo() : base() { }
		
		public virtual System.Guid user_track_adjustment_id { get; set; }
		public virtual System.Guid user_track_id { get; set; }
		public virtual System.Guid user_id_operator { get; set; }
		public virtual System.DateTime stamp_utc { get; set; }
		/// <summary>
		/// The point fields are Int32 values reported as INT. reward_status is an AdjustmentStatus
		/// enum that is also reported as INT.
		/// </summary>
		public virtual System.Int32 points_adjustment { get; set; }
		public virtual AdjustmentStatus reward_status { get; set; }
		public virtual System.String adjustment_notes { get; set; }
		public virtual System.Int32 consumed_points { get; set; }
		public virtual System.Int32 calc_available_points { get; set; }
		public virtual Nullable<System.DateTime> sync_success_utc { get; set; }
		public virtual Nullable<System.DateTime> patch_utc { get; set; }

		public override FieldType GetFieldType(string name)
		{
                        switch (name)
      						{
      							case "user_track_adjustment_id": return FieldType.GUID;
							case "user_track_id": return FieldType.GUID;
							case "user_id_operator": return FieldType.GUID;
							case "stamp_utc": return FieldType.DATETIME;
							case "points_adjustment": return FieldType.INT;
							case "reward_status": return FieldType.INT;
							case "adjustment_notes": return FieldType.STRING;
							case "consumed_points": return FieldType.INT;
							case "calc_available_points": return FieldType.INT;
												default: return base.GetFieldType(name);
      						}
		}

		/// <summary>
		/// All nine declared adjustment fields return unchanged, with no ".sort" redirect. The
		/// timestamps give "".
		/// </summary>
		public static String GetSortField(String name)
		{
                        switch (name)
      						{
							case "user_track_adjustment_id": 
							case "user_track_id": 
							case "reward_status": 
							case "user_id_operator": 
							case "adjustment_notes": 
							case "stamp_utc": 
							case "points_adjustment": 
							case "consumed_points": 
							case "calc_available_points": return name;
						default: if(name == null || name.IndexOf('.') < 0 ) { return ""; } return name;
      						}
		}   

   		

		
	}
}
