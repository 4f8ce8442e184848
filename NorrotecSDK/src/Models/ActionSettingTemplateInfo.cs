/*
 * Holds a template for action settings: a kind, a key, and a default value, display name and
 * description, identified by action_setting_template_id. GetFieldType and the static GetSortField
 * follow the same pattern as ActionSettingInfo: they match names by exact string comparison and
 * defer or reject the rest.
 */
using System;

namespace Norrotec.SDK.Models
{
    public class ActionSettingTemplateInfo : SDKModel
    {
        public ActionSettingTemplateInfo()
        {

        }

        public virtual Guid action_setting_template_id { get; set; }
		public virtual ActionKind kind { get; set; }
		public virtual string key { get; set; }
		public virtual string default_value { get; set; }
        public virtual string default_display_name { get; set; }
		public virtual string default_description { get; set; }

		public virtual DateTime? sync_success_utc { get; set; }
		public virtual DateTime? patch_utc { get; set; }

		/// <summary>
		/// kind, an ActionKind enum, is reported as INT. sync_success_utc and patch_utc have no
		/// case here and go to base.GetFieldType.
		/// </summary>
		public override FieldType GetFieldType(string name)
        {
            switch (name)
            {
				case "action_setting_template_id": return FieldType.GUID;
				case "kind": return FieldType.INT;
				case "key": return FieldType.STRING;
				case "default_value": return FieldType.STRING;
				case "default_display_name": return FieldType.STRING;
				case "default_description": return FieldType.STRING;
				default: return base.GetFieldType(name);
            }
        }

        /// <summary>
        /// A sort on "key" is redirected to "key.sort", and "default_value" stays "default_value".
        /// A name that is not listed and has no dot, such as "patch_utc", returns the empty string.
        /// </summary>
        static new public string GetSortField(string name)
        {
            switch (name)
            {
                case "key": return name + ".sort";

				case "action_setting_template_id":
				case "kind":
				case "key.sort":
				case "default_value":
				case "default_display_name":
				case "default_description":
					return name;
            }

            if (name == null || name.IndexOf('.') < 0)
                return ""; // Empty string signifies field and sort is not supported

            return name; // Otherwise, name is the sort value (ie - action_setting.key.sort)
        }
    }
}
