using System;

namespace Norrotec.SDK.Models
{
    /// <summary>
    /// data captured by digest requests requests 
    /// </summary>
    public class DigestRequestInfo : SDKModel
    {
        /// <summary>
        /// Gets or sets the digest request identifier.
        /// </summary>
        /// <value>The digest request identifier.</value>
        public virtual Guid digest_request_id { get; set; }

        /// <summary>
        /// Gets or sets the digest identifier.
        /// </summary>
        /// <value>The digest identifier.</value>
        public virtual Guid digest_id { get; set; }

        /// <summary>
        /// Gets or sets the start after utc.
        /// </summary>
        /// <value>The start after utc.</value>
        public virtual DateTime start_after_utc { get; set; }

        /// <summary>
        /// Gets or sets the started utc.
        /// </summary>
        /// <value>The started utc.</value>
        public virtual DateTime? started_utc { get; set; }

        /// <summary>
        /// Gets or sets the ended utc.
        /// </summary>
        /// <value>The ended utc.</value>
        public virtual DateTime? ended_utc { get; set; }

        /// <summary>
        /// Gets or sets the should process.
        /// </summary>
        /// <value>The should process.</value>
        public virtual bool should_process { get; set; }

        /// <summary>
        /// Gets or sets the processed current.
        /// </summary>
        /// <value>The processed current.</value>
        public virtual int processed_current { get; set; }

        /// <summary>
        /// Gets or sets the processed total.
        /// </summary>
        /// <value>The processed total.</value>
        public virtual int processed_total { get; set; }

        /// <summary>
        /// Gets or sets the primary target identifier.
        /// </summary>
        /// <value>The primary target identifier.</value>
        public virtual Guid? primary_target_id { get; set; }

        /// <summary>
        /// Gets or sets the secondary target identifier.
        /// </summary>
        /// <value>The secondary target identifier.</value>
        public virtual Guid? secondary_target_id { get; set; }

        /// <summary>
        /// Gets or sets the source brand identifier.
        /// </summary>
        /// <value>The source brand identifier.</value>
        public virtual Guid? source_brand_id { get; set; }

        /// <summary>
        /// Gets or sets the process log.
        /// </summary>
        /// <value>The process log.</value>
        public virtual string process_log { get; set; }

        /// <summary>
        /// Gets or sets the stats json.
        /// </summary>
        /// <value>The stats json.</value>
        public virtual string stats_json { get; set; }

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
            // All stored digest request fields are typed; the sync fields fall to the base model.
            switch (name)
            {
                case "digest_request_id": return FieldType.GUID;
                case "digest_id": return FieldType.GUID;
                case "start_after_utc": return FieldType.DATETIME;
                // started_utc and ended_utc are nullable, so a request that has not started or
                // ended has no value in them.
                case "started_utc": return FieldType.DATETIME;
                case "ended_utc": return FieldType.DATETIME;
                // should_process is BOOL; processed_current and processed_total are INT counters.
                case "should_process": return FieldType.BOOL;
                case "processed_current": return FieldType.INT;
                case "processed_total": return FieldType.INT;
                case "primary_target_id": return FieldType.GUID;
                case "secondary_target_id": return FieldType.GUID;
                case "source_brand_id": return FieldType.GUID;
                case "process_log": return FieldType.STRING;
                case "stats_json": return FieldType.STRING;
                default: return base.GetFieldType(name);
            }
        }

        /// <summary>
        /// Gets the sort field.
        /// </summary>
        /// <param name="name">The name.</param>
        public static string GetSortField(string name)
        {
            // Every listed field sorts as itself.
            switch (name)
            {
                case "digest_request_id":
                case "digest_id":
                case "start_after_utc":
                case "started_utc":
                case "ended_utc":
                case "should_process":
                case "processed_current":
                case "processed_total":
                case "primary_target_id":
                case "secondary_target_id":
                case "source_brand_id":
                case "process_log":
                case "stats_json":
                    return name;
                default:
                    // null or an unknown undotted name gives ""; dotted names pass through.
                    if (name == null || name.IndexOf('.') < 0) return "";
                    return name;
            }
        }
    }
}
