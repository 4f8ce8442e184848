/*
 * Model for one opt-in record tying a user id to a legal id, with a non-null UTC stamp and a
 * language name. GetFieldType types those five and leaves sync_success_utc, patch_utc and any
 * other name to the base.
 */
namespace Norrotec.SDK.Models
{
	using System;
	
	public class LegalOptInInfo : Norrotec.SDK.SDKModel
	{
		public LegalOptInInfo()
		{
		}
		
		public virtual System.Guid legal_opt_in { get; set; }
		
		public virtual System.Guid user_id { get; set; }
		
		public virtual System.Guid legal_id { get; set; }
		
		public virtual System.DateTime stamp_utc { get; set; }
		
		public virtual string language_name { get; set; }
		
		public virtual System.DateTime? sync_success_utc { get; set; }
		
		public virtual System.DateTime? patch_utc { get; set; }

		public override FieldType GetFieldType(string name)
		{
			switch (name)
			{
				case "legal_opt_in": return FieldType.GUID;
				case "user_id": return FieldType.GUID;
				case "legal_id": return FieldType.GUID;
				case "stamp_utc": return FieldType.DATETIME;
				case "language_name": return FieldType.STRING;
			}
			return base.GetFieldType(name);
		}
		
		/// <summary>
		/// All five typed names sort under their own name with no .sort suffix. Other dotted names
		/// pass through, and anything else, null included, gives an empty string.
		/// </summary>
		public static string GetSortField(string name)
		{
			switch (name)
			{
				case "legal_opt_in":
				case "user_id":
				case "legal_id":
				case "stamp_utc":
				case "language_name":
					return name;
			}
			return name != null && name.IndexOf('.') >= 0 ? name : "";
		}

	}
}
