/*
 * Describes an incentive program: switches, reward and invite limits, onboarding links, expiry,
 * attributions and twelve template strings, plus per-user values such as program_user and
 * can_invite. GetFieldType reports a storage type for each virtual property except the two sync
 * stamps, and sends other names to the base model. GetSortField turns a requested sort name into
 * the field to sort on. It appends .sort or .keyword for two text fields and passes the other
 * known names through. Neither method reads instance state.
 */
using System;

namespace Norrotec.SDK.Models {
  public class IncentiveProgramInfo : SDKModel {
    public IncentiveProgramInfo() : base() {
    }
    public virtual System.Guid incentive_program_id { get; set; }
    public virtual bool enabled { get; set; }
    public virtual bool member_visible { get; set; }
    /// <summary>
    /// This property is an enum, yet GetFieldType reports it as FieldType.INT, as it does for
    /// incentive_program_reward_mode and onboarding_status.
    /// </summary>
    public virtual IncentiveProgramKind incentive_program_kind { get; set; }
    public virtual IncentiveProgramRewardMode incentive_program_reward_mode { get; set; }
    public virtual string incentive_program_name { get; set; }
    public virtual bool only_verified { get; set; }
    public virtual bool only_onboarded { get; set; }
    public virtual bool auto_approve { get; set; }
    /// <summary>
    /// This is a plain int, so it reads 0 when unset, and GetFieldType reports it as INT.
    /// </summary>
    public virtual int auto_approve_hours { get; set; }
    public virtual string unique_point_key { get; set; }
    /// <summary>
    /// This id is nullable, yet GetFieldType reports GUID for it just as for the required
    /// incentive_program_id. A null here stays null rather than becoming an empty GUID.
    /// </summary>
    public virtual System.Nullable<System.Guid> onboarding_id { get; set; }
    public virtual System.Nullable<OnboardingStatus> onboarding_status { get; set; }
    /// <summary>
    /// Unlike the rolling count and days beside it, this value is nullable, so an unset all-time
    /// value stays distinct from zero.
    /// </summary>
    public virtual System.Nullable<int> invite_limit_alltime_count { get; set; }
    public virtual int invite_limit_rolling_count { get; set; }
    public virtual int invite_limit_rolling_days { get; set; }
    public virtual int reward_max_uses { get; set; }
    public virtual int reward_points_referrer { get; set; }
    public virtual int reward_points_referree { get; set; }
    public virtual int instant_points_referrer { get; set; }
    public virtual int instant_points_referree { get; set; }
    public virtual int min_verified_days { get; set; }
    /// <summary>
    /// This count is nullable like invite_limit_alltime_count, while min_verified_days above is a
    /// plain int that defaults to 0.
    /// </summary>
    public virtual System.Nullable<int> min_missions_count { get; set; }
    public virtual System.Nullable<System.DateTime> expire_utc { get; set; }
    /// <summary>
    /// This string is kept beside the attributions array. Only this one is typed in GetFieldType,
    /// though both names are accepted by GetSortField.
    /// </summary>
    public virtual string attributions_json { get; set; }
    public virtual string template_subject { get; set; }
    public virtual string template_body { get; set; }
    public virtual string template_body_text { get; set; }
    public virtual string template_invite_redeemed_subject { get; set; }
    public virtual string template_invite_redeemed_body { get; set; }
    public virtual string template_invite_redeemed_body_text { get; set; }
    public virtual string template_referrer_rewarded_subject { get; set; }
    public virtual string template_referrer_rewarded_body { get; set; }
    /// <summary>
    /// GetFieldType and GetSortField both match this exact name, so a rename must change all three
    /// places.
    /// </summary>
    public virtual string template_referrer_rewarded_text { get; set; }
    public virtual string template_referree_rewarded_subject { get; set; }
    public virtual string template_referree_rewarded_body { get; set; }
    public virtual string template_referree_rewarded_body_text { get; set; }

    /// <summary>
    /// This property and the four after it are not virtual and are absent from GetFieldType, so the
    /// base model decides their type. All five are still accepted as sort names.
    /// </summary>
    public string[] attributions { get; set; }
    public IncentiveProgramUser program_user { get; set; }

    public bool can_invite { get; set; }
    public int current_invites { get; set; }
    public int? invite_limit { get; set; }

    /// <summary>
    /// Neither sync stamp appears in GetFieldType or GetSortField, so asking to sort by either one
    /// yields an empty string.
    /// </summary>
    public virtual System.Nullable<System.DateTime> sync_success_utc { get; set; }
    public virtual System.Nullable<System.DateTime> patch_utc { get; set; }

    /// <summary>
    /// Example: expire_utc gives DATETIME, and min_missions_count gives INT although the property
    /// is nullable. An unlisted name such as can_invite goes to base.GetFieldType.
    /// </summary>
    public override FieldType GetFieldType(string name) {
      switch(name) {
        case "incentive_program_id": return FieldType.GUID;
        case "enabled": return FieldType.BOOL;
        case "member_visible": return FieldType.BOOL;
        case "incentive_program_kind": return FieldType.INT;
        case "incentive_program_reward_mode": return FieldType.INT;
        case "incentive_program_name": return FieldType.STRING;
        case "only_verified": return FieldType.BOOL;
        case "only_onboarded": return FieldType.BOOL;
        case "auto_approve": return FieldType.BOOL;
        case "auto_approve_hours": return FieldType.INT;
        case "unique_point_key": return FieldType.STRING;
        case "onboarding_id": return FieldType.GUID;
        case "onboarding_status": return FieldType.INT;
        case "invite_limit_alltime_count": return FieldType.INT;
        case "invite_limit_rolling_count": return FieldType.INT;
        case "invite_limit_rolling_days": return FieldType.INT;
        case "reward_max_uses": return FieldType.INT;
        case "reward_points_referrer": return FieldType.INT;
        case "reward_points_referree": return FieldType.INT;
        case "instant_points_referrer": return FieldType.INT;
        case "instant_points_referree": return FieldType.INT;
        case "min_verified_days": return FieldType.INT;
        case "min_missions_count": return FieldType.INT;
        case "expire_utc": return FieldType.DATETIME;
        case "attributions_json": return FieldType.STRING;
        case "template_subject": return FieldType.STRING;
        case "template_body": return FieldType.STRING;
        case "template_body_text": return FieldType.STRING;
        case "template_invite_redeemed_subject": return FieldType.STRING;
        case "template_invite_redeemed_body": return FieldType.STRING;
        case "template_invite_redeemed_body_text": return FieldType.STRING;
        case "template_referrer_rewarded_subject": return FieldType.STRING;
        case "template_referrer_rewarded_body": return FieldType.STRING;
        case "template_referrer_rewarded_text": return FieldType.STRING;
        case "template_referree_rewarded_subject": return FieldType.STRING;
        case "template_referree_rewarded_body": return FieldType.STRING;
        case "template_referree_rewarded_body_text": return FieldType.STRING;
        default: return base.GetFieldType(name);
      }
    }

    /// <summary>
    /// Example: incentive_program_name becomes incentive_program_name.sort, and unique_point_key
    /// becomes unique_point_key.keyword. Passing either result back returns it unchanged, the first
    /// through its own case and the second through the dotted default.
    /// </summary>
    public static string GetSortField(string name) {
      switch(name) {
        case "incentive_program_name": return name + ".sort";
        case "unique_point_key": return name + ".keyword";
        case "incentive_program_kind": return name;
        case "reward_points_referrer": return name;
        case "reward_points_referree": return name;
        case "template_subject": return name;
        case "incentive_program_id": return name;
        case "enabled": return name;
        case "member_visible": return name;
        case "only_onboarded": return name;
        case "incentive_program_reward_mode": return name;
        case "template_invite_redeemed_body": return name;
        case "incentive_program_name.sort": return name;
        case "only_verified": return name;
        case "onboarding_id": return name;
        case "template_body": return name;
        case "auto_approve": return name;
        case "attributions": return name;
        case "program_user": return name;
        case "invite_limit": return name;
        case "auto_approve_hours": return name;
        case "min_missions_count": return name;
        case "template_body_text": return name;
        case "onboarding_status": return name;
        case "min_verified_days": return name;
        case "attributions_json": return name;
        case "invite_limit_alltime_count": return name;
        case "invite_limit_rolling_count": return name;
        case "invite_limit_rolling_days": return name;
        case "reward_max_uses": return name;
        case "current_invites": return name;
        case "instant_points_referrer": return name;
        case "instant_points_referree": return name;
        case "expire_utc": return name;
        case "can_invite": return name;
        case "template_invite_redeemed_subject": return name;
        case "template_invite_redeemed_body_text": return name;
        case "template_referrer_rewarded_subject": return name;
        case "template_referree_rewarded_subject": return name;
        case "template_referrer_rewarded_body": return name;
        case "template_referrer_rewarded_text": return name;
        case "template_referree_rewarded_body": return name;
        case "template_referree_rewarded_body_text": return name;
        // Undotted unknown names, such as patch_utc or a misspelling, give an empty string, while
        // null and dotted names pass through. An empty result therefore marks a name this class
        // does not sort on.
        default: return name != null && name.IndexOf('.') < 0 ? "" : name;
      }
    }
  }
}
