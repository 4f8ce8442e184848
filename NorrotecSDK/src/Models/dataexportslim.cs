/*
 * Describes the state of one data export as settable, overridable properties, each left at its
 * type default until set. Nothing here clamps progress_num_percentage, so any int can be stored.
 */
using System;

namespace Norrotec.SDK.Models
{
	public class DataExportSlim
	{
		public DataExportSlim()
		{
		}

		public virtual Guid data_export_id { get; set; }
		public virtual DataExportKind data_export_kind { get; set; }
		public virtual DataExportStatus data_export_status { get; set; }
		public virtual DataExportOutputKind data_export_output_kind { get; set; }
		public virtual Guid reference_id { get; set; }
		public virtual int progress_num_percentage { get; set; }
	}
}
