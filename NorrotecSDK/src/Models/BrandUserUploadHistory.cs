/*
 * Records one upload run against a brand: who uploaded and when, the file name, success and
 * failure counts, a status and a JSON text payload, plus the brand summary and the uploader's name
 * and email. GetFieldType types the nine stored members and sends any other name to the base.
 * GetSortField maps uploader_name to its '.sort' form and uploader_email to its '.keyword' form,
 * and returns the stored members and brand as given.
 */
using System;
using RestSharp;

namespace Norrotec.SDK.Models
{
	public class BrandUserUploadHistory : BrandUserUploadHistoryInfo
	{
		public BrandUserUploadHistory()
		{
		}
	}

	public class BrandUserUploadHistoryInfo : SDKModel
	{
		public BrandUserUploadHistoryInfo()
		{
		}

		public virtual Guid brand_user_upload_history_id { get; set; }
		public virtual Guid brand_id { get; set; }
		public virtual Guid uploader_user_id { get; set; }
		/// <summary>
		/// upload_stamp_utc is a non-nullable DateTime, so an unset value is DateTime.MinValue
		/// rather than null.
		/// </summary>
		public virtual DateTime upload_stamp_utc { get; set; }
		public virtual int success_count { get; set; }
		public virtual int failure_count { get; set; }
		public virtual string branduseruploaddata_json { get; set; }
		public virtual string file_name { get; set; }
		public virtual BrandUserUploadHistoryStatus brand_user_upload_history_status { get; set; }
		public BrandSimple brand { get; set; }
		public string uploader_name { get; set; }
		public string uploader_email { get; set; }
		public virtual DateTime? sync_success_utc { get; set; }
		public virtual DateTime? patch_utc { get; set; }

		public override FieldType GetFieldType(string name)
		{
			switch (name)
			{
				case (nameof(brand_user_upload_history_id)):
					return FieldType.GUID;
				case (nameof(brand_id)):
					return FieldType.GUID;
				case (nameof(uploader_user_id)):
					return FieldType.GUID;
				case (nameof(upload_stamp_utc)):
					return FieldType.DATETIME;
				case (nameof(success_count)):
					return FieldType.INT;
				case (nameof(failure_count)):
					return FieldType.INT;
				case (nameof(branduseruploaddata_json)):
					return FieldType.STRING;
				case (nameof(file_name)):
					return FieldType.STRING;
				case (nameof(brand_user_upload_history_status)):
					return FieldType.INT;
				default:
					return base.GetFieldType(name);
			}
		}

		public static string GetSortField(string name)
		{
			switch (name)
			{

				case (nameof(uploader_name)):
					return name + ".sort";
				case (nameof(uploader_email)):
					// uploader_email gets '.keyword', not '.sort'. 'uploader_email.keyword' is not
					// listed, but it still comes back through the default branch because it
					// contains a dot.
					return name + ".keyword";
				case (nameof(success_count)):
				case (nameof(failure_count)):
				case (nameof(brand_user_upload_history_id)):
				case (nameof(brand_id)):
				case (nameof(uploader_user_id)):
				case (nameof(upload_stamp_utc)):
				case (nameof(branduseruploaddata_json)):
				case (nameof(file_name)):
				case (nameof(brand_user_upload_history_status)):
				case (nameof(brand)):
				case nameof(uploader_name) + ".sort":
					return name;
				default:
					if (name == null || name.IndexOf('.') < 0)
					{
						return "";
					}
					return name;
			}
		}
	}

}
