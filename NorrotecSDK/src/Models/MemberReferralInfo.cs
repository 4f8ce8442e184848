/*
 * Model for a member referral linking an incentive program user to a referee user, with an
 * optional invitation id and an optional utilized time. GetFieldType does not type the non-virtual
 * first_name, last_name, email and user_id. Like sync_success_utc and patch_utc, they go to the
 * base.
 */
namespace Norrotec.SDK.Models
{
	using System;

	public class MemberReferralInfo : Norrotec.SDK.SDKModel
	{
		public MemberReferralInfo()
		{
		}
		public virtual System.Guid member_referral_id { get; set; }
		public virtual System.Guid incentive_program_user_id { get; set; }
		public virtual System.Guid? incentive_program_invitation_id { get; set; }
		public virtual System.Guid user_id_referee { get; set; }
		public virtual System.DateTime? utilized_utc { get; set; }

		public string first_name { get; set; }
		public string last_name { get; set; }
		public string email { get; set; }

		public Guid user_id { get; set; }

		public virtual DateTime? sync_success_utc { get; set; }
		public virtual DateTime? patch_utc { get; set; }

		public override FieldType GetFieldType(string name)
		{
			switch (name)
			{
				case "member_referral_id": return FieldType.GUID;
				case "incentive_program_user_id": return FieldType.GUID;
				case "incentive_program_invitation_id": return FieldType.GUID;
				case "user_id_referee": return FieldType.GUID;
				case "utilized_utc": return FieldType.DATETIME;
			}
			return base.GetFieldType(name);
		}

		/// <summary>
		/// first_name, last_name and email map to their .sort forms, so email returns email.sort.
		/// The .sort forms, the ids, utilized_utc and user_id return unchanged. Other dotted names
		/// pass through, and the rest, null included, give an empty string.
		/// </summary>
		public static string GetSortField(string name)
		{
			switch (name)
			{
				case "email.sort":
				case "member_referral_id":
				case "incentive_program_user_id":
				case "incentive_program_invitation_id":
				case "user_id_referee":
				case "first_name.sort":
				case "utilized_utc":
				case "last_name.sort":
				case "user_id":
					return name;
				case "first_name":
				case "last_name":
				case "email":
					return name + ".sort";
			}
			return name != null && name.IndexOf('.') >= 0 ? name : "";
		}
	}
}
