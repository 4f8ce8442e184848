using System;

namespace Norrotec.SDK.Models
{
    /// <summary>
    /// data captured by data export request requests 
    /// </summary>
    public class DataExportRequestInfo : SDKModel
    {
		/// <summary>
		/// Gets or sets the data_export_request identifier.
		/// </summary>
		/// <value>The data_export_request identifier.</value>
		public virtual Guid data_export_request_id { get; set; }

		/// <summary>
		/// Gets or sets the data_export identifier.
		/// </summary>
		/// <value>The data_export identifier.</value>
		public virtual Guid data_export_id { get; set; }

		/// <summary>
		/// Gets or sets the brand identifier.
		/// </summary>
		/// <value>The brand identifier.</value>
		public virtual Guid brand_id { get; set; }

		/// <summary>
		/// Gets or sets the user identifier.
		/// </summary>
		/// <value>The user identifier.</value>
		public virtual Guid user_id { get; set; }

        /// <summary>
        /// Gets or sets the downloaded flag.
        /// </summary>
        /// <value>The downloaded.</value>
        public virtual bool downloaded { get; set; }

        /// <summary>
        /// Gets or sets the Is puller visible.
        /// </summary>
        /// <value>The is visible.</value>
        public virtual bool is_visible { get; set; }

        /// <summary>
        /// Gets or sets the stamp utc.
        /// </summary>
        /// <value>The stamp utc.</value>
        public virtual DateTime stamp_utc { get; set; }

        /// <summary>
        /// declares export kind
        /// </summary>
        public DataExportKind data_export_kind { get; set; }
        
        /// <summary>
        /// declares export status
        /// </summary>
        public DataExportStatus data_export_status { get; set; }

        /// <summary>
        /// simple progress estimate for UI
        /// </summary>
        public int progress_num_percentage { get; set; }

        /// <summary>
        /// name of the data export if any
        /// </summary>
        public string data_export_name { get; set; }

        /// <summary>
        /// The sync_success_utc identifier.
        /// </summary>
        /// <value>The sync_success_utc identifier.</value>
        public virtual DateTime? sync_success_utc { get; set; }

        /// <summary>
        /// The patch_utc identifier.
        /// </summary>
        /// <value>The patch_utc identifier.</value>
        public virtual DateTime? patch_utc { get; set; }


        /// <summary>
        /// determine field type by name
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public override FieldType GetFieldType(string name)
        {
            // Only the stored ids, flags and stamp_utc are typed; kind, status, name and progress
            // fall to the base model.
            switch (name)
            {
                case "data_export_request_id": return FieldType.GUID;
                case "data_export_id": return FieldType.GUID;
                case "brand_id": return FieldType.GUID;
                case "user_id": return FieldType.GUID;
                // downloaded and is_visible are typed BOOL, so query values for them are read as
                // booleans.
                case "downloaded": return FieldType.BOOL;
                case "is_visible": return FieldType.BOOL;
                case "stamp_utc": return FieldType.DATETIME;
                default: return base.GetFieldType(name);
            }
        }


		/// <summary>
		/// Gets the sort field.
		/// </summary>
		/// <param name="name">The name.</param>
		public static string GetSortField(string name)
		{
			// Maps a sort request to its indexed field; everything listed sorts as itself.
			switch (name)
			{
				case "data_export_request_id":
                case "data_export_id":
                case "brand_id":
                case "user_id":
                case "downloaded":
                case "is_visible":
                // is_expired is defined only on DataExportRequest, yet it is accepted here as a
                // sort field.
                case "is_expired":
                case "stamp_utc":
                case "data_export_kind":
                case "data_export_name":
                case "data_export_status":
                case "progress_num_percentage":
					return name;
                default:
					// null or an unknown undotted name gives ""; dotted names pass through.
					if (name == null || name.IndexOf('.') < 0) return "";
					return name;
			}
		}
	}
}
