using Newtonsoft.Json;

namespace Norrotec.SDK.Models
{
    /// <summary>
    /// Schema for trackReward object summary.
    /// </summary>
    public class TrackRewardInfo : SDKModel
    {
        public TrackRewardInfo()
        {
        }

		//	Dehydrated:
        #region -- dehydrated properties --
        public virtual System.Guid track_reward_id { get; set; }
        public virtual System.Guid track_id { get; set; }
        public virtual System.Nullable<System.Guid> asset_id_photo { get; set; }
        public virtual string reward_name { get; set; }
        public virtual string disclaimer { get; set; }
        public virtual int points_required { get; set; }
        public virtual bool enabled { get; set; }
        //	<summary>
        //	The value of the reward in USD that can be awarded to the user
        //	</summary>
        public virtual decimal reward_value { get; set; }
        //	<summary>
        //	in other systems, id of the product or item defined by another service
        //	</summary>
        public virtual string external_identifier { get; set; }
        //	<summary>
        //	name of the other system where the reward is defined
        //	</summary>
        public virtual string external_system { get; set; }
        public virtual RewardCategory reward_category { get; set; }
        //	<summary>
        //	The index of a reward in a list of like rewards with different point cost
        //	</summary>
        public virtual int priority { get; set; }
        public virtual System.Guid reward_group_id { get; set; }
		//	Common Redemption catalogue columns
		public AssetData photo { get; set; }
		public UploadedFile photo_upload { get; set; }
		public string reward_group_name { get; set; }
        public virtual System.Nullable<System.DateTime> sync_success_utc { get; set; }
        public virtual System.Nullable<System.DateTime> patch_utc { get; set; }
		#endregion -- dehydrated properties --
		// Hydration is implemented in class TrackReward in namespace Norrotec.SDK.Models.

		public override FieldType GetFieldType(string name)
        {
            switch (name)
            {
                case                "track_reward_id":
                    return FieldType.GUID;
                case                "track_id":
                    return FieldType.GUID;
                case                "asset_id_photo":
                    return FieldType.GUID;
                case                "reward_name":
                    return FieldType.STRING;
                case                "disclaimer":
                    return FieldType.STRING;
                case                "points_required":
                    return FieldType.INT;
                case                "enabled":
                    return FieldType.BOOL;
                // Monetary value, typed as DECIMAL so it is not rounded as an integer.
                case                "reward_value":
                    return FieldType.DECIMAL;
                case                "external_identifier":
                    return FieldType.STRING;
                case                "external_system":
                    return FieldType.STRING;
                case                "reward_category":
                    return FieldType.INT;
                case                "priority":
                    return FieldType.INT;
                case                "reward_group_id":
                    return FieldType.GUID;
                default:
                    return base.GetFieldType(name);
            }
        }


		//	This method returns the sort field to use in any persistence DB.
		public static string GetSortField(string name)
		{
			// This model mixes both conventions: reward_group_name uses ".sort" while reward_name
			// and disclaimer use ".keyword".
			switch(name)
			{
                //	Need sort on every field that has a keyword sort:
                case "reward_group_name":
					return name + ".sort";
                //	Need keyword sort on all String fields as defined in the GetFieldType() method:
                case "reward_name":
                case "disclaimer":
					return name + ".keyword";
				case "track_reward_id":
				case "points_required":
				// external_system and external_identifier are strings but sort on the bare field,
				// not a keyword sub-field.
				case "external_system":
				case "reward_category":
				case "reward_group_id":
				case "track_id":
				case "priority":
				case "asset_id_photo":
				case "enabled":
				case "reward_value":
				case "external_identifier":
				// The suffixed form is accepted so that re-mapping is idempotent.
				case "reward_group_name.sort":
					return name;
                default:
                    // Unlisted plain names give "", dotted ones pass through.
                    if (name == null || name.IndexOf('.') < 0)
                    {
                        return "";
                    }
                    else
                    {
                        return name;
                    }
			}
		} //	end of method	GetSortField()
    } //  end of class TrackRewardInfo
} //  end of namespace
