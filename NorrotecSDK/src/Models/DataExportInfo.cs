using System;
using System.Linq;

namespace Norrotec.SDK.Models
{
    /// <summary>
    /// data captured by data export requests requests 
    /// </summary>
    public class DataExportInfo : SDKModel
    {
        /// <summary>
        /// Gets or sets the data export identifier.
        /// </summary>
        /// <value>The data export identifier.</value>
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
        public virtual Guid? requester_user_id { get; set; }


        /// <summary>
        /// Gets or sets the data export kind.
        /// </summary>
        /// <value>The data export kind.</value>
        public virtual DataExportKind data_export_kind { get; set; }

        /// <summary>
        /// declares the status of the export
        /// </summary>
        public virtual DataExportStatus data_export_status { get; set; }

        /// <summary>
        /// traks the level of expiration of this export
        /// </summary>
        public virtual DataExportExpirationStatus data_export_expiration_status { get; set; }

        /// <summary>
        /// output kind for this export
        /// </summary>
        public virtual DataExportOutputKind data_export_output_kind { get; set; }

        /// <summary>
        /// output location or url for the export
        /// </summary>
        public virtual string output_location { get; set; }

        /// <summary>
        /// time this export request was submitted
        /// </summary>
        public virtual DateTime requested_utc { get; set; }

        /// <summary>
        /// time this export request was completed or generted
        /// </summary>
        public virtual DateTime? completed_utc { get; set; }

        /// <summary>
        /// time this export request has expired and will be not available any longer  
        /// </summary>
        public virtual DateTime? expired_utc { get; set; }

        /// <summary>
        /// identifier corresponding to object cache 
        /// </summary>
        public virtual Guid reference_id { get; set; }

        /// <summary>
        /// simple progress estimate for UI
        /// </summary>
        public virtual int progress_num_percentage { get; set; }

        /// <summary>
        /// parameters that determine how this export will be fenerated and/or
        /// dependencies for this export
        /// </summary>
        public virtual string parameters_json { get; set; }

        /// <summary>
        /// hash of the parameters that determine how this export will be generated
        /// </summary>
        public virtual string parameters_hash { get; set; }

        /// <summary>
        /// logs from any processing of this export
        /// </summary>
        public virtual string process_log { get; set; }

        /// <summary>
        /// filesystem/blob storage key where to get the finished export
        /// if using that method of transport
        /// </summary>
        public virtual string storage_key { get; set; }

        /// <summary>
        /// flag to stop export process
        /// </summary>
        public virtual bool stopped_process { get; set; }

        /// <summary>
        /// time after which this export may be processed
        /// </summary>
        public virtual DateTime? process_after_utc { get; set; }

        /// <summary>
        /// latest processing attempt time
        /// </summary>
        public virtual DateTime? process_attempted_utc { get; set; }

        /// <summary>
        /// number of attempts to process this export
        /// </summary>
        public virtual int process_attempts { get; set; }

        /// <summary>
        /// name of the data export if any
        /// </summary>
        public virtual string name { get; set; }

        /// <summary>
        /// data classification if any
        /// </summary>
        public virtual Guid? data_classification_id { get; set; }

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
            // Every stored export field is typed here so that it can be queried.
            switch (name)
            {
                case "data_export_id": return FieldType.GUID;
                case "brand_id": return FieldType.GUID;
                case "requester_user_id": return FieldType.GUID;
                // The kind, status, expiration status and output kind enums are typed INT and
                // compared by their numeric values.
                case "data_export_kind": return FieldType.INT;
                case "data_export_status": return FieldType.INT;
                case "data_export_expiration_status": return FieldType.INT;
                case "data_export_output_kind": return FieldType.INT;

                case "output_location": return FieldType.STRING;
                // completed_utc, expired_utc and the process times are nullable, so queries may
                // meet null values.
                case "requested_utc": return FieldType.DATETIME;
                case "completed_utc": return FieldType.DATETIME;
                case "expired_utc": return FieldType.DATETIME;
                case "reference_id": return FieldType.GUID;
                case "progress_num_percentage": return FieldType.INT;
                case "parameters_json": return FieldType.STRING;
                case "parameters_hash": return FieldType.STRING;

                case "process_log": return FieldType.STRING;
                case "storage_key": return FieldType.STRING;
                // stopped_process is BOOL, so query values for it are read as booleans.
                case "stopped_process": return FieldType.BOOL;
                case "process_after_utc": return FieldType.DATETIME;
                case "process_attempted_utc": return FieldType.DATETIME;
                case "process_attempts": return FieldType.INT;


                case "name": return FieldType.STRING;
                case "data_classification_id": return FieldType.GUID;
                default: return base.GetFieldType(name);
            }
        }


		/// <summary>
		/// Gets the sort field.
		/// </summary>
		/// <param name="name">The name.</param>
		public static string GetSortField(string name)
		{
			// Every listed field sorts as itself, including long text such as process_log and
			// parameters_json.
			switch (name)
			{
				case "data_export_id":
                case "brand_id":
                case "requester_user_id":
                case "data_export_kind":
                case "data_export_status":
                case "data_export_expiration_status":
                case "data_export_output_kind":
                case "output_location":
                case "requested_utc":
                case "completed_utc":
                case "expired_utc":
                case "reference_id":
                case "progress_num_percentage":
                case "parameters_json":
                case "parameters_hash":
                case "process_log":
                case "storage_key":
                case "stopped_process":
                case "process_after_utc":
                case "process_attempted_utc":
                case "process_attempts":
				// name sorts without a ".sort" or ".keyword" suffix, unlike the name fields in
				// other models.
				case "name":
                case "data_classification_id":
					return name;
                default:
					// null or an unknown undotted name gives ""; dotted names pass through.
					if (name == null || name.IndexOf('.') < 0) return "";
					return name;
			}
		}
	}
}
