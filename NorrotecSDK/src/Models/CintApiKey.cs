/*
 * Defines the API key record: an id, a created timestamp and an optional retired timestamp, a key
 * name and the key text. GetFieldType types all five stored members, reporting DATETIME for both
 * timestamps whether or not they are nullable, and defers others to the base. GetSortField returns
 * those five names unchanged and gives '' for unknown names without a dot.
 */
using System;
using RestSharp;

namespace Norrotec.SDK.Models
{
	public class CintApiKey : CintApiKeyInfo
	{
		public CintApiKey()
		{
		}
	}

	public class CintApiKeyInfo : SDKModel
	{
		public CintApiKeyInfo()
		{
		}

		public virtual Guid cint_api_key_id { get; set; }
		public virtual DateTime created_utc { get; set; }
		/// <summary>
		/// retired_utc is null while no value is set. created_utc is not nullable, so it defaults
		/// to DateTime.MinValue.
		/// </summary>
		public virtual DateTime? retired_utc { get; set; }
		public virtual string key_name { get; set; }
		public virtual string api_key { get; set; }
		public virtual DateTime? sync_success_utc { get; set; }
		public virtual DateTime? patch_utc { get; set; }

		public override FieldType GetFieldType(string name)
		{
			switch (name)
			{
				case (nameof(cint_api_key_id)):
					return FieldType.GUID;
				case (nameof(created_utc)):
					return FieldType.DATETIME;
				case (nameof(retired_utc)):
					return FieldType.DATETIME;
				case (nameof(key_name)):
					return FieldType.STRING;
				case (nameof(api_key)):
					return FieldType.STRING;
				default:
					return base.GetFieldType(name);
			}
		}

		public static string GetSortField(string name)
		{
			switch (name)
			{

				case (nameof(cint_api_key_id)):
				case (nameof(created_utc)):
				case (nameof(retired_utc)):
				case (nameof(key_name)):
				case (nameof(api_key)):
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
