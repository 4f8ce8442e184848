/*
 * Describes one setting attached to an action as an SDKModel: its ids, an area, a key, a value and
 * display text. GetFieldType types these fields for name-based lookups. The static GetSortField
 * redirects a sort on key to key.sort, passes other known fields through unchanged, and returns an
 * empty string for unknown names without a dot.
 */
using System;

namespace Norrotec.SDK.Models
{
    public class ActionSettingInfo : SDKModel
    {
        public ActionSettingInfo()
        {

        }

        public virtual Guid action_setting_id { get; set; }
		public virtual Guid action_id { get; set; }
		public virtual Guid brand_id { get; set; }
		public virtual ActionKind area { get; set; }
		public virtual string key { get; set; }

		/// <summary>
		/// The false argument makes each use of value compile with a warning rather than an error.
		/// ActionSetting.GetValue still reads it.
		/// </summary>
		[Obsolete("Use UpdateValue() or GetValue()", false)]
		public virtual string value { get; set; }

        public virtual string display_name { get; set; }
		public virtual string description { get; set; }

		public virtual DateTime? sync_success_utc { get; set; }
		public virtual DateTime? patch_utc { get; set; }

		public override FieldType GetFieldType(string name)
        {
            switch (name)
            {
				case "action_setting_id": return FieldType.GUID;
				case "action_id": return FieldType.GUID;
				case "brand_id": return FieldType.GUID;
                case "area": return FieldType.INT;
                case "key": return FieldType.STRING;
				case "value": return FieldType.STRING;
				case "display_name": return FieldType.STRING;
				case "description": return FieldType.STRING;
				default: return base.GetFieldType(name);
            }
        }

        /// <summary>
        /// For example, "key" gives "key.sort", "area" gives "area", "kind" gives the empty string,
        /// and "x.y" is returned unchanged.
        /// </summary>
        static new public string GetSortField(string name)
        {
            switch (name)
            {
                case "key": return name + ".sort";

				case "action_setting_id":
				case "action_id":
				case "brand_id":
				case "key.sort":
				case "area":
				case "value":
				case "display_name":
				case "description":
					return name;
            }

            if (name == null || name.IndexOf('.') < 0)
                return ""; // Empty string signifies field and sort is not supported

            return name; // Otherwise, name is the sort value (ie - action_setting.key.sort)
        }
    }
}
