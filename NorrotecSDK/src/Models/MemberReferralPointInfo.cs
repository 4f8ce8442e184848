/*
 * Model for one point entry of a member referral. It links to the referral and a user track and
 * holds a purpose and UTC times for satisfaction, reward and status change. It also has an email
 * flag with a generation time, an approval status with notes, and point totals. GetFieldType types
 * fourteen of its properties and defers the others to the base. GetSortField routes the name and
 * email text to .sort names.
 */
namespace Norrotec.SDK.Models
{
	using System;

	public class MemberReferralPointInfo : Norrotec.SDK.SDKModel
	{
		public MemberReferralPointInfo()
		{
		}

		public virtual System.Guid member_referral_point_id { get; set; }
		public virtual System.Guid member_referral_id { get; set; }
		public virtual System.Guid user_track_id { get; set; }
		
		/// <summary>
		/// GetFieldType reports this ReferralPointPurpose value as FieldType.INT, and does the same
		/// for referral_approval_status below.
		/// </summary>
		public virtual ReferralPointPurpose referral_point_purpose { get; set; }
		public virtual System.DateTime? satisfied_utc { get; set; }
		public virtual System.DateTime? rewarded_utc { get; set; }
		public virtual System.DateTime? status_changed_utc { get; set; }
		public virtual bool should_generate_email { get; set; }
		
		/// <summary>
		/// This is a nullable DateTime, not a flag, and GetFieldType types it as DATETIME.
		/// </summary>
		public virtual System.DateTime? email_generated { get; set; }
		
		public virtual ReferralApprovalStatus referral_approval_status { get; set; }

		
		public virtual int points { get; set; }
		public virtual string referral_approval_notes { get; set; }
		public virtual int consumed_points { get; set; }
		public virtual int calc_available_points { get; set; }
		
		/// <summary>
		/// These contact strings and the two Guids below are not virtual and not listed in
		/// GetFieldType, so their type comes from the base lookup.
		/// </summary>
		public string first_name { get; set; }
		public string last_name { get; set; }
		public string email { get; set; }
		
		public Guid incentive_program_id { get; set; }
		public Guid user_id { get; set; }
        public virtual DateTime? sync_success_utc { get; set; }
		public virtual DateTime? patch_utc { get; set; }

		public override FieldType GetFieldType(string name)
		{
			switch (name)
			{
				case "member_referral_point_id": return FieldType.GUID;
				case "member_referral_id": return FieldType.GUID;
				case "user_track_id": return FieldType.GUID;
				case "referral_point_purpose": return FieldType.INT;
				case "satisfied_utc": return FieldType.DATETIME;
				case "rewarded_utc": return FieldType.DATETIME;
				case "status_changed_utc": return FieldType.DATETIME;
				case "should_generate_email": return FieldType.BOOL;
				case "email_generated": return FieldType.DATETIME;
				case "referral_approval_status": return FieldType.INT;
				case "points": return FieldType.INT;
				case "referral_approval_notes": return FieldType.STRING;
				case "consumed_points": return FieldType.INT;
				case "calc_available_points": return FieldType.INT;
			}
			return base.GetFieldType(name);
		}

		/// <summary>
		/// first_name, last_name and email become first_name.sort, last_name.sort and email.sort.
		/// Every other listed name, referral_approval_notes included, returns as given. An unlisted
		/// name with a dot passes through, and anything else or null returns an empty string.
		/// </summary>
		public static string GetSortField(string name)
		{
			switch (name)
			{
				case "email.sort":
				case "member_referral_point_id":
				case "referral_approval_status":
				case "member_referral_id":
				case "status_changed_utc":
				case "user_track_id":
				case "satisfied_utc":
				case "referral_point_purpose":
				case "rewarded_utc":
				case "should_generate_email":
				case "calc_available_points":
				case "email_generated":
				case "consumed_points":
				case "first_name.sort":
				case "points":
				case "referral_approval_notes":
				case "last_name.sort":
				case "incentive_program_id":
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
