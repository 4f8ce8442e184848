/*
 * Model for a login history entry: user id, an optional impersonating user id, an optional hour in
 * UTC, and the last login platform and IP as strings. GetFieldType types those six and defers the
 * rest to the base. GetSortField routes the two string fields to .sort names.
 */
namespace Norrotec.SDK.Models
{
	using System;
	
	public class LoginHistoryInfo : Norrotec.SDK.SDKModel
	{
		public LoginHistoryInfo()
		{
		}
		
		public virtual System.Guid login_history_id { get; set; }
		
		public virtual System.Guid user_id { get; set; }
		
		public virtual System.Guid? user_id_impersonator { get; set; }
		
		public virtual System.DateTime? hour_utc { get; set; }
		
		public virtual string last_login_platform { get; set; }
		
		public virtual string last_login_ip { get; set; }
		
		public virtual System.DateTime? sync_success_utc { get; set; }
		
		public virtual System.DateTime? patch_utc { get; set; }

		public override FieldType GetFieldType(string name)
		{
			switch (name)
			{
				case "login_history_id": return FieldType.GUID;
				case "user_id": return FieldType.GUID;
				case "user_id_impersonator": return FieldType.GUID;
				case "hour_utc": return FieldType.DATETIME;
				case "last_login_platform": return FieldType.STRING;
				case "last_login_ip": return FieldType.STRING;
			}
			return base.GetFieldType(name);
		}
		
		/// <summary>
		/// last_login_platform becomes last_login_platform.sort and last_login_ip becomes
		/// last_login_ip.sort. The .sort forms themselves and the id and hour fields return
		/// unchanged. An unlisted dotted name passes through, and any other name or null gives an
		/// empty string.
		/// </summary>
		public static string GetSortField(string name)
		{
			switch (name)
			{
				case "login_history_id":
				case "user_id":
				case "user_id_impersonator":
				case "hour_utc":
				case "last_login_platform.sort":
				case "last_login_ip.sort":
					return name;
				case "last_login_platform":
				case "last_login_ip":
					return name + ".sort";
			}
			return name != null && name.IndexOf('.') >= 0 ? name : "";
		}

	}
}
