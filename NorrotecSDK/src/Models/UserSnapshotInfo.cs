/*
 * Bundles a snapshot of a user: the simple user info and the full profile, responses, attribution
 * id lists, mission and action id lists, a sync version, and availability and expansion flags.
 * GetFieldType resolves dotted paths into the nested user_info and user_profile objects by passing
 * the remainder of the name to those types.
 */
#pragma warning disable 1591

using System;

namespace Norrotec.SDK.Models
{
	public class UserSnapshotInfo : SDKModel
	{
		public UserSnapshotInfo() : base() { }
		
		public virtual System.Guid user_snapshot_id { get; set; }
		public virtual System.Guid user_id { get; set; }
		
		/// <summary>
		/// Members from here through sync_version are not virtual and have no direct entry in
		/// GetFieldType.
		/// </summary>
		public System.Boolean available { get; set; }
		public System.Boolean expanded { get; set; }
		public UserSimple user_info { get; set; }
		public UserProfile user_profile { get; set; }
		public ActionResponseSnapshot[] responses { get; set; }
		public System.String[] user_attribution_ids { get; set; }
		public System.String[] panel_attribution_ids { get; set; }
		public System.Guid[] mission_ids_started { get; set; }
		public System.Guid[] action_ids_unexpected { get; set; }
		public System.Guid[] action_ids_expected { get; set; }
		public System.Guid[] mission_ids_done { get; set; }
		public UserSyncVersion sync_version { get; set; }
		public virtual Nullable<System.DateTime> sync_success_utc { get; set; }
		public virtual Nullable<System.DateTime> patch_utc { get; set; }

		/// <summary>
		/// The prefix is stripped before lookup, so "user_profile.gender" becomes "gender" on a new
		/// UserProfile and returns INT. Because the prefix checks run first, nested names never
		/// reach the switch below.
		/// </summary>
		public override FieldType GetFieldType(string name)
		{
			if (name.StartsWith("user_info."))
			{
                              		// A new instance is created only to call its instance lookup.
                              		return new UserSimple().GetFieldType(name.Substring("user_info.".Length));
			}
			else if (name.StartsWith("user_profile."))
			{
                              		return new UserProfile().GetFieldType(name.Substring("user_profile.".Length));
			}
			switch (name)
      						{
      							case "user_snapshot_id": return FieldType.GUID;
							case "user_id": return FieldType.GUID;
												default: return base.GetFieldType(name);
      						}
		}

		/// <summary>
		/// Top-level names return unchanged. Nested paths such as "user_profile.city" are not
		/// listed, but they pass the dot test and also return unchanged.
		/// </summary>
		public static String GetSortField(String name)
		{
                        switch (name)
      						{
							case "user_snapshot_id": 
							case "mission_ids_done": 
							case "user_id": 
							case "available": 
							case "user_info": 
							case "responses": 
							case "expanded": 
							case "user_profile": 
							case "sync_version": 
							case "user_attribution_ids": 
							case "panel_attribution_ids": 
							case "action_ids_unexpected": 
							case "mission_ids_started": 
							case "action_ids_expected": return name;
						default: if(name == null || name.IndexOf('.') < 0 ) { return ""; } return name;
      						}
		}   

   		

		
	}
}
