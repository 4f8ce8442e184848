/*
 * Links one user to one incentive program with a code and a disabled flag, and carries invite and
 * referral totals plus the user's name and email. GetFieldType covers only the five virtual data
 * fields. GetSortField also accepts the totals and the name and email fields.
 */
using System;

namespace Norrotec.SDK.Models
{
  public class IncentiveProgramUserInfo : SDKModel {
    public IncentiveProgramUserInfo() : base() {

    }

    public virtual System.Guid incentive_program_user_id { get; set; }
    public virtual System.Guid incentive_program_id { get; set; }
    public virtual System.Guid user_id { get; set; }
    public virtual string code { get; set; }
    public virtual bool disabled { get; set; }
    /// <summary>
    /// These five properties are not virtual and are absent from GetFieldType, so the base model
    /// decides their type.
    /// </summary>
    public int total_invites { get; set; }
    public int total_referrals { get; set; }
    public string first_name { get; set; }
    public string last_name { get; set; }
    public string email { get; set; }

    public virtual System.Nullable<System.DateTime> sync_success_utc { get; set; }
    public virtual System.Nullable<System.DateTime> patch_utc { get; set; }

    public override FieldType GetFieldType(string name) {
      switch(name) {
        case "incentive_program_user_id": return FieldType.GUID;
        case "incentive_program_id": return FieldType.GUID;
        case "user_id": return FieldType.GUID;
        case "code": return FieldType.STRING;
        case "disabled": return FieldType.BOOL;
        default: return base.GetFieldType(name);
      }
    }

    public static string GetSortField(string name) {
      switch(name) {
        // first_name, last_name and email sort on their .sort form, while code sorts under its own
        // name. Each .sort name also maps to itself.
        case "first_name": return name + ".sort";
        case "last_name": return name + ".sort";
        case "email": return name + ".sort";
        case "email.sort": return name;
        case "incentive_program_user_id": return name;
        case "incentive_program_id": return name;
        case "user_id": return name;
        case "code": return name;
        case "disabled": return name;
        case "total_invites": return name;
        case "total_referrals": return name;
        case "first_name.sort": return name;
        case "last_name.sort": return name;
        // Null stays null, and any other undotted unknown name gives an empty string.
        default: return name != null && name.IndexOf('.') < 0 ? "" : name;
      }
    }
  }
}
