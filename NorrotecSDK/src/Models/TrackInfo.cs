using Newtonsoft.Json;

namespace Norrotec.SDK.Models
{
    /// <summary>
    /// Schema for track object summary.
    /// </summary>
    public class TrackInfo : SDKModel
    {
        public TrackInfo()
        {
        }

		//	Dehydrated:
        #region -- dehydrated properties --
        public virtual System.Guid track_id { get; set; }
        public virtual string track_name { get; set; }
        public virtual int priority { get; set; }
        /// <summary>
        /// Null means no multiplier is set; it is still typed DECIMAL for storage.
        /// </summary>
        public virtual System.Nullable<decimal> points_multiplier { get; set; }
        public virtual System.Nullable<System.DateTime> sync_success_utc { get; set; }
        public virtual System.Nullable<System.DateTime> patch_utc { get; set; }
		#endregion -- dehydrated properties --
		// Hydration is implemented in class Track in namespace Norrotec.SDK.Models.

		public override FieldType GetFieldType(string name)
        {
            switch (name)
            {
                case                "track_id":
                    return FieldType.GUID;
                case                "track_name":
                    return FieldType.STRING;
                case                "priority":
                    return FieldType.INT;
                case                "points_multiplier":
                    return FieldType.DECIMAL;
                default:
                    return base.GetFieldType(name);
            }
        }


		//	This method returns the sort field to use in any search DB.
		public static string GetSortField(string name)
		{
			// track_name sorts on "track_name.sort"; id, priority and multiplier sort on
			// themselves.
			switch(name)
			{
				//	Need sort on every field that has a keyword sort as defined in the GetFieldType() method:
				case "track_name":
					return name + ".sort";
				case "track_id":
				case "track_name.sort":
				case "priority":
				case "points_multiplier":
					return name;
                default:
                    // Unlisted undotted names give an empty sort field.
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
    } //  end of class TrackInfo
} //  end of namespace
