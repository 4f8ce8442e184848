/*
 * Carries one data export request as plain settable properties; the empty public constructor lets
 * a caller or a serializer create it blank and fill it in.
 */
using System;

namespace Norrotec.SDK.Models
{
	public class DataExportRequestSlim
	{
		public DataExportRequestSlim()
		{
		}

		public virtual Guid data_export_request_id { get; set; }
		public virtual Guid data_export_id { get; set; }
		public virtual Guid brand_id { get; set; }
		public virtual bool downloaded { get; set; }
		public virtual DateTime stamp_utc { get; set; }
		public DataExportKind data_export_kind { get; set; }
		public DataExportStatus data_export_status { get; set; }
		public int progress_num_percentage { get; set; }
		public string data_export_name { get; set; }
	}
}
