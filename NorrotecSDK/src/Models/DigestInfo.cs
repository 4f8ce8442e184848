using System;

namespace Norrotec.SDK.Models
{
    /// <summary>
    /// A digest definition: kind, schedule interval, batch size and mail templates.
    /// </summary>
    public class DigestInfo : SDKModel
    {
        /// <summary>
        /// Gets or sets the digest identifier.
        /// </summary>
        /// <value>The digest identifier.</value>
        public virtual Guid digest_id { get; set; }

        /// <summary>
        /// Gets or sets the name of the digest.
        /// </summary>
        /// <value>The name of the digest.</value>
        public virtual string digest_name { get; set; }

        /// <summary>
        /// Gets or sets the enabled.
        /// </summary>
        /// <value>The enabled.</value>
        public virtual bool enabled { get; set; }

        /// <summary>
        /// Gets or sets the kind of the digest.
        /// </summary>
        /// <value>The kind of the digest.</value>
        public virtual DigestKind digest_kind { get; set; }

        /// <summary>
        /// Gets or sets the kind of the interval.
        /// </summary>
        /// <value>The kind of the interval.</value>
        public virtual DigestInterval interval_kind { get; set; }

        /// <summary>
        /// Gets or sets the interval anchor.
        /// </summary>
        /// <value>The interval anchor.</value>
        public virtual DateTime? interval_anchor { get; set; }

        /// <summary>
        /// Gets or sets the value of the interval.
        /// </summary>
        /// <value>The value of the interval.</value>
        public virtual int interval_value { get; set; }

        /// <summary>
        /// Gets or sets the size of the batch.
        /// </summary>
        /// <value>The size of the batch.</value>
        public virtual int batch_size { get; set; }

        /// <summary>
        /// Gets or sets the template subject.
        /// </summary>
        /// <value>The template subject.</value>
        public virtual string template_subject { get; set; }

        /// <summary>
        /// Gets or sets the template body.
        /// </summary>
        /// <value>The template body.</value>
        public virtual string template_body { get; set; }

        /// <summary>
        /// Gets or sets the template body text.
        /// </summary>
        /// <value>The template body text.</value>
        public virtual string template_body_text { get; set; }

        /// <summary>
        /// Gets or sets the configuration json.
        /// </summary>
        /// <value>The configuration json.</value>
        public virtual string config_json { get; set; }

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
            // The digest_kind and interval_kind enums are typed INT; interval_anchor is a nullable
            // DATETIME.
            switch (name)
            {
                case "digest_id": return FieldType.GUID;
                case "digest_name": return FieldType.STRING;
                case "enabled": return FieldType.BOOL;
                case "digest_kind": return FieldType.INT;
                case "interval_kind": return FieldType.INT;
                case "interval_anchor": return FieldType.DATETIME;
                case "interval_value": return FieldType.INT;
                case "batch_size": return FieldType.INT;
                case "template_subject": return FieldType.STRING;
                case "template_body": return FieldType.STRING;
                case "template_body_text": return FieldType.STRING;
                case "config_json": return FieldType.STRING;
                default: return base.GetFieldType(name);
            }
        }

		/// <summary>
		/// Gets the sort field.
		/// </summary>
		/// <param name="name">The name.</param>
		public static string GetSortField(string name)
        {
            // Maps a sort request to its indexed field.
            switch (name)
            {
                case "digest_id":
                case "enabled":
                case "digest_kind":
                case "interval_kind":
                case "interval_anchor":
                case "interval_value":
                case "batch_size":
                case "template_subject":
                case "template_body":
                case "template_body_text":
                case "config_json":
                    return name;
                // digest_name alone sorts on ".keyword", for example "digest_name" becomes
                // "digest_name.keyword".
                case "digest_name":
                    return name + ".keyword";
                default:
                    // null or an unknown undotted name gives ""; dotted names pass through.
                    if (name == null || name.IndexOf('.') < 0) return "";
                    return name;
            }
        }
    }    
}
