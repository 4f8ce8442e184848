/*
 * Holds one key/value setting of a tutorial, together with an ActionKind area, a display name and
 * a description. GetFieldType types the seven stored fields and defers the rest to SDKModel.
 * GetSortField maps a sort name and redirects key to its ".sort" subfield.
 */
using System;
using Newtonsoft.Json;
using RestSharp;

namespace Norrotec.SDK.Models
{
    public class TutorialSettingInfo : SDKModel
    {
        public TutorialSettingInfo()
        {
        }

        //Natives
        public virtual Guid tutorial_setting_id { get; set; }

        public virtual Guid tutorial_id { get; set; }

        /// <summary>
        /// An ActionKind enum stored under the name area; GetFieldType reports it as INT.
        /// </summary>
        public virtual ActionKind area { get; set; }

        public virtual String key { get; set; }

        public virtual String value { get; set; }

        public virtual String display_name { get; set; }

        public virtual String description { get; set; }

        public virtual DateTime? sync_success_utc { get; set; }

        public virtual DateTime? patch_utc { get; set; }

        public override FieldType GetFieldType(String name)
        {
            switch (name)
            {
                case "tutorial_setting_id": return FieldType.GUID;
                case "tutorial_id": return FieldType.GUID;
                case "area": return FieldType.INT;
                case "key": return FieldType.STRING;
                case "value": return FieldType.STRING;
                case "display_name": return FieldType.STRING;
                case "description": return FieldType.STRING;
            }

            return base.GetFieldType(name);
        }

        public static String GetSortField(String name)
        {
            switch (name)
            {
                // "key" sorts on "key.sort"; passing "key.sort" directly is also accepted and
                // returned unchanged.
                case "key":
                    return $"{name}.sort";

                case "tutorial_setting_id":
                case "tutorial_id":
                case "description":
                case "area":
                case "key.sort":
                case "value":
                case "display_name":
                    return name;

                default:

                    // Example: "value" comes back as "value", "display_name.raw" passes through,
                    // and "patch_utc" becomes "".
                    if (name == null || name.IndexOf('.') < 0)
                    {
                        return "";
                    }

                    return name;
            }
        }
    }
}
