using System;
using Newtonsoft.Json;

namespace Norrotec.SDK.Models
{
    /// <summary>
    /// BrandFolder used to store list of action_list_entity_id's that belong to folder grouping.
    /// </summary>
    public class BrandFolderInfo : SDKModel
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public BrandFolderInfo() {}

        /// <summary>
        /// Primary key for the brand_folder table
        /// </summary>
        public virtual System.Guid brand_folder_id { get; set; }
        /// <summary>
        /// Foreign key in the brand table
        /// </summary>
        public virtual System.Guid brand_id { get; set; }
        /// <summary>
        /// Foreign key in the user table for the user that created this folder.
        /// </summary>
        public virtual System.Guid user_id_creator { get; set; }
        /// <summary>
        /// Foreign key in the user table for the user who most recently updated this folder.
        /// </summary>
        public virtual System.Guid? user_id_updater { get; set; }
        /// <summary>
        /// Name of the folder
        /// </summary>
        public virtual string folder_name { get; set; }
        /// <summary>
        /// Description of the folder
        /// </summary>
        public virtual string folder_description { get; set; }
        /// <summary>
        /// Array of user id's that have starred/favorited the folder.
        /// </summary>
        public virtual string starred_user_ids_json { get; set; }

        /// <summary>
        /// Uae to serialize and store starred_user_ids
        /// </summary>
        public System.Guid[] starred_user_ids { get; set; }
        /// <summary>
        /// Name of the user that created this folder
        /// </summary>
        public string creator_name { get; set; }

        /// <summary>
        /// UTC timestamp of when this folder was created.
        /// </summary>
        public DateTime created_utc { get; set; }
        /// <summary>
        /// The two timestamps below have no GetFieldType case and no sort mapping, so sorting on
        /// them yields an empty string.
        /// </summary>
        public virtual DateTime? sync_success_utc { get; set; }
        public virtual DateTime? patch_utc { get; set; }
        /// <summary>
        /// Only the stored columns are typed here; starred_user_ids, creator_name and created_utc
        /// fall through to the base class.
        /// </summary>
        public override FieldType GetFieldType(string name)
        {
            switch (name)
            {
                case "brand_folder_id": return FieldType.GUID;
                case "brand_id": return FieldType.GUID;
                case "user_id_creator": return FieldType.GUID;
                case "user_id_updater": return FieldType.GUID;
                case "folder_name": return FieldType.STRING;
                case "folder_description": return FieldType.STRING;
                // The starred list is stored as a JSON string, so it is typed STRING even though
                // starred_user_ids holds the parsed array.
                case "starred_user_ids_json": return FieldType.STRING;
                default: return base.GetFieldType(name);
            }
        }

        /// <summary>
        /// folder_name and creator_name sort on their ".sort" keys; the other listed fields sort by
        /// their own name.
        /// </summary>
        public static string GetSortField(string name)
        {
            switch (name)
            {
                case "folder_name":
                case "creator_name":
                    return name + ".sort";
                case "brand_folder_id":
                case "brand_id":
                case "user_id_creator":
                case "user_id_updater":
                case "folder_name.sort":
                case "folder_description":
                case "starred_user_ids_json":
                case "starred_user_ids":
                case "creator_name.sort":
                case "created_utc":
                    return name;
                default:
                    // Unlisted names without a dot give an empty string, as does null; dotted
                    // names pass through.
                    return name == null || name.IndexOf('.') < 0 ? "" : name;
            }
        }
    } // public class BrandFolderInfo : SDKModel
} // namespace Norrotec.SDK.Models
