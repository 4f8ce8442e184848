/*
 * Models a challenge attached to a track, with its name, period, type, active window, points award
 * and typed configuration. GetFieldType gives a FieldType for each stored column and sends unknown
 * names, including the timestamps, to SDKModel. GetSortField maps a requested column to its sort
 * field: text columns get a keyword suffix, other listed names come back as they are, and unknown
 * plain names give an empty string.
 */
using Newtonsoft.Json;

namespace Norrotec.SDK.Models
{
    /// <summary>
    /// Schema for trackChallenge object summary.
    /// </summary>
    public class TrackChallengeInfo : SDKModel
    {
        public TrackChallengeInfo()
        {
        }

		//	Dehydrated:
        #region -- dehydrated properties --
        public virtual System.Guid track_challenge_id { get; set; }
        public virtual System.Guid track_id { get; set; }
        public virtual string challenge_name { get; set; }
        //	<summary>
        //	Localized display copy. HTML formatting is supported.
        //	</summary>
        //	<remark>
        //	Limited HTML formatting is applied.
        //	</remark>
        public virtual string description { get; set; }
        /// <summary>
        /// Both enums are nullable and may be absent. GetFieldType reports each of them as INT.
        /// </summary>
        public virtual System.Nullable<ChallengePeriod> challenge_period { get; set; }
        public virtual System.Nullable<ChallengeType> challenge_type { get; set; }
        public virtual bool enabled { get; set; }
        /// <summary>
        /// The start and end stamps are not nullable, so an unset one holds DateTime.MinValue. Both
        /// are typed DATETIME.
        /// </summary>
        public virtual System.DateTime start_utc { get; set; }
        public virtual System.DateTime end_utc { get; set; }
        public virtual System.Nullable<int> award_points { get; set; }
        /// <summary>
        /// This property has no GetFieldType case, so lookups for it fall to SDKModel. GetSortField
        /// still passes its name through unchanged.
        /// </summary>
        public TrackChallengeConfiguration track_challenge_config { get; set; }
        public virtual System.Nullable<System.DateTime> sync_success_utc { get; set; }
        public virtual System.Nullable<System.DateTime> patch_utc { get; set; }
		#endregion -- dehydrated properties --
		// Hydration is implemented in class TrackChallenge in namespace Norrotec.SDK.Models.

		public override FieldType GetFieldType(string name)
        {
            switch (name)
            {
                case                "track_challenge_id":
                    return FieldType.GUID;
                case                "track_id":
                    return FieldType.GUID;
                case                "challenge_name":
                    return FieldType.STRING;
                case                "description":
                    return FieldType.STRING;
                case                "challenge_period":
                    return FieldType.INT;
                case                "challenge_type":
                    return FieldType.INT;
                case                "enabled":
                    return FieldType.BOOL;
                case                "start_utc":
                    return FieldType.DATETIME;
                case                "end_utc":
                    return FieldType.DATETIME;
                case                "award_points":
                    return FieldType.INT;
                // This name matches the JsonIgnore property declared on the TrackChallenge
                // subclass, not a property of this class.
                case                "track_challenge_configuration_json":
                    return FieldType.STRING;
                default:
                    return base.GetFieldType(name);
            }
        }


		//	This method returns the sort field to use in any persistence DB.
		public static string GetSortField(string name)
		{
			// For example, "description" becomes "description.keyword" and "start_utc" stays
			// "start_utc".
			switch(name)
			{
                //	Need keyword sort on all String fields as defined in the GetFieldType() method:
                case "challenge_name":
                case "description":
					return name + ".keyword";
				case "challenge_type":
				case "track_challenge_id":
				case "track_id":
				case "challenge_period":
				case "enabled":
				case "end_utc":
				case "start_utc":
				case "award_points":
				case "track_challenge_configuration_json":
				case "track_challenge_config":
					return name;
                default:
                    // Null and undotted unknown names, such as "patch_utc", give "". A dotted path
                    // is returned as it is.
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
    } //  end of class TrackChallengeInfo
} //  end of namespace
