/*
 * Holds a show-reel group entry that ties together brand, asset, action and action-response ids
 * with an optional showreel-availability flag. VideoShowReelGroup adds nothing to
 * VideoShowReelGroupInfo. GetFieldType and GetSortField follow the same pattern as the SDK's other
 * models, resolving known names locally and leaving the rest to SDKModel or to the dotted-path
 * rule.
 */
using System;

namespace Norrotec.SDK.Models {
	public class VideoShowReelGroup : VideoShowReelGroupInfo { 
		public VideoShowReelGroup() {	}
	}

	public class VideoShowReelGroupInfo : Norrotec.SDK.SDKModel {
		public VideoShowReelGroupInfo() {	}

		public virtual Guid video_show_reel_group_id { get; set; }
        public virtual Guid brand_id { get; set; }
        public virtual Guid asset_id { get; set; }
        public virtual Guid action_response_id { get; set; }
        public virtual Guid action_id { get; set; }
        public virtual System.Nullable<bool> available_for_showreels { get; set; }
        public virtual System.Nullable<System.DateTime> sync_success_utc { get; set; }
        public virtual System.Nullable<System.DateTime> patch_utc { get; set; }

		/// <summary>
		/// All five ids map to GUID and the nullable flag maps to BOOL. The sync and patch
		/// timestamps and any unknown name are resolved by SDKModel.
		/// </summary>
		public override NorrotecEnums.FieldType GetFieldType(string name) {
            switch (name) {
                case "video_show_reel_group_id":		return NorrotecEnums.FieldType.GUID;
                case "brand_id":		return NorrotecEnums.FieldType.GUID;
                case "asset_id":		return NorrotecEnums.FieldType.GUID;
                case "action_response_id":		return NorrotecEnums.FieldType.GUID;
                case "action_id":		return NorrotecEnums.FieldType.GUID;
                case "available_for_showreels":		return NorrotecEnums.FieldType.BOOL;
			}
			return base.GetFieldType(name);
		}



		/// <summary>
		/// None of these fields is text, so each sorts under its own name with no suffix. Names
		/// that are not listed and have no dot, such as "patch_utc", give ""; dotted names pass
		/// through unchanged.
		/// </summary>
		public static string GetSortField(string name) { 
            switch (name) {
                case "video_show_reel_group_id":
                case "brand_id":
                case "asset_id":
                case "action_response_id":
                case "action_id": 
                case "available_for_showreels": 
					return name;
			}
			if (name == null || name.IndexOf('.') < 0) { return ""; }
			return name;
		}
	}
}
