/*
 * Model for opt-outs with the same shape as the opt-in model: its own id, user id, legal id, a
 * non-null UTC stamp and a language name. GetFieldType sends unlisted names to the base in the
 * same way.
 */
namespace Norrotec.SDK.Models
{
	using System;
	
	public class LegalOptOutInfo : Norrotec.SDK.SDKModel
	{
		public LegalOptOutInfo()
		{
		}
		
		public virtual System.Guid legal_opt_out { get; set; }
		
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
				case "legal_opt_out": return FieldType.GUID;
				case "user_id": return FieldType.GUID;
				case "legal_id": return FieldType.GUID;
				case "stamp_utc": return FieldType.DATETIME;
				case "language_name": return FieldType.STRING;
			}
			return base.GetFieldType(name);
		}
		
		/// <summary>
		/// Sort names match the five typed properties exactly, so legal_opt_out returns
		/// legal_opt_out. An unlisted dotted name returns unchanged, and any other input, including
		/// null, returns an empty string.
		/// </summary>
		public static string GetSortField(string name)
		{
			switch (name)
			{
				case "legal_opt_out":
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
