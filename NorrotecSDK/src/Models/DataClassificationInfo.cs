using System;

namespace Norrotec.SDK.Models
{
    /// <summary>
    /// A named data classification with a description and a priority.
    /// </summary>
    public class DataClassificationInfo : SDKModel
    {
        /// <summary>
        /// Gets or sets the data classification identifier.
        /// </summary>
        /// <value>The data classification identifier.</value>
        public virtual Guid data_classification_id { get; set; }

        /// <summary>
        /// Gets or sets the name of the data classification.
        /// </summary>
        /// <value>The name of the data classification.</value>
        public virtual string data_classification_name { get; set; }

        /// <summary>
        /// Gets or sets the description of the data classification.
        /// </summary>
        /// <value>The description of the data classification.</value>
        public virtual string data_classification_description { get; set; }

        /// <summary>
        /// Gets or sets the priority.
        /// </summary>
        /// <value>The priority.</value>
        public virtual int priority { get; set; }

        /// <summary>
        /// Gets or sets the sync_success_utc.
        /// </summary>
        /// <value>The sync_success_utc</value>
        public virtual DateTime? sync_success_utc { get; set; }

        /// <summary>
        /// Gets or sets the patch_utc.
        /// </summary>
        /// <value>The patch_utc</value>
        public virtual DateTime? patch_utc { get; set; }

        /// <summary>
        /// determine field type by name
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public override FieldType GetFieldType(string name)
        {
            // Both the name and the description are typed STRING; other names fall to the base
            // model.
            switch (name)
            {
                case "data_classification_id": return FieldType.GUID;
                case "data_classification_name": return FieldType.STRING;
                case "data_classification_description": return FieldType.STRING;
                case "priority": return FieldType.INT;
                default: return base.GetFieldType(name);
            }
        }

        /// <summary>
        /// Gets the sort field.
        /// </summary>
        /// <param name="name">The name.</param>
        public static string GetSortField(string name)
        {
            // Every listed field, including the text fields, sorts as itself with no suffix.
            switch (name)
            {
                case "data_classification_id":
                case "data_classification_name":
                case "data_classification_description":
                case "priority":
                    return name;
                default:
                    // null or an unknown undotted name gives "", meaning no sort.
                    if (name == null || name.IndexOf('.') < 0) return "";
                    return name;
            }
        }
    }
}
