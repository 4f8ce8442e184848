using Newtonsoft.Json;

namespace Norrotec.SDK.Models
{
    /// <summary>
    /// Schema for topic object summary.
    /// </summary>
    public class TopicInfo : SDKModel
    {
        public TopicInfo()
        {
        }

		//	Dehydrated:
        #region -- dehydrated properties --
        public virtual System.Guid topic_id { get; set; }
        public virtual string topic_name { get; set; }
        public virtual System.Nullable<System.DateTime> sync_success_utc { get; set; }
        public virtual System.Nullable<System.DateTime> patch_utc { get; set; }
		#endregion -- dehydrated properties --
		// Hydration is implemented in class Topic in namespace Norrotec.SDK.Models.

		public override FieldType GetFieldType(string name)
        {
            switch (name)
            {
                case                "topic_id":
                    return FieldType.GUID;
                case                "topic_name":
                    return FieldType.STRING;
                default:
                    return base.GetFieldType(name);
            }
        }

		//	This method returns the sort field to use in any search DB.
		public static string GetSortField(string name)
		{
			// Here string fields use a ".sort" sub-field rather than ".keyword", so "topic_name"
			// gives "topic_name.sort".
			switch(name)
			{
				//	Need sort on every field that has a keyword sort as defined in the GetFieldType() method:
				case "topic_name":
					return name + ".sort";
				case "topic_id":
				// Already-suffixed names are accepted too, so mapping a name a second time gives
				// the same result.
				case "topic_name.sort":
					return name;
                default:
                    // Unknown plain names map to "", dotted ones to themselves.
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
    } //  end of class TopicInfo
} //  end of namespace
