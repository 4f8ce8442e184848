/*
 * Records one invitation from a program user: its code, target address, invite and use times,
 * status, and the program and user ids. GetFieldType types six core fields and sends the rest to
 * the base model. GetSortField maps sort names, appending .sort to code and target_email_address.
 */
using System;

namespace Norrotec.SDK.Models {
  public class IncentiveProgramInvitationInfo : SDKModel {
    public IncentiveProgramInvitationInfo() {

    }

    public virtual System.Guid incentive_program_invitation_id { get; set; }
    public virtual System.Guid incentive_program_user_id { get; set; }
    public virtual string code { get; set; }

    public virtual string target_email_address { get; set; }

    public virtual System.Nullable<System.DateTime> invited_utc { get; set; }
    /// <summary>
    /// This is an enum, which GetFieldType reports as FieldType.INT.
    /// </summary>
    public virtual ProgramInvitationStatus program_invitation_status { get; set; }
    /// <summary>
    /// This property and the two ids after it are not virtual and are absent from GetFieldType, so
    /// the base model types them. All three are still sortable under their own names.
    /// </summary>
    public System.Nullable<System.DateTime> utilized_utc { get; set; }

    public System.Guid incentive_program_id { get; set; }
    public System.Guid user_id { get; set; }

    public virtual System.Nullable<System.DateTime> sync_success_utc { get; set; }
    public virtual System.Nullable<System.DateTime> patch_utc { get; set; }

    public override FieldType GetFieldType(string name) {
      switch(name) {
        case "incentive_program_invitation_id": return FieldType.GUID;
        case "incentive_program_user_id": return FieldType.GUID;
        case "code": return FieldType.STRING;
        case "target_email_address": return FieldType.STRING;
        case "invited_utc": return FieldType.DATETIME;
        case "program_invitation_status": return FieldType.INT;
        default: return base.GetFieldType(name);
      }
    }

    public static string GetSortField(string name) {
      switch(name) {
        case "code": return name + ".sort";
        case "target_email_address": return name + ".sort";
        case "incentive_program_id": return name;
        case "incentive_program_invitation_id": return name;
        case "incentive_program_user_id": return name;
        case "target_email_address.sort": return name;
        case "program_invitation_status": return name;
        case "code.sort": return name;
        case "invited_utc": return name;
        case "utilized_utc": return name;
        case "user_id": return name;
        // Example: code gives code.sort, code.sort gives itself, utilized_utc gives itself, and
        // patch_utc gives an empty string.
        default: return name != null && name.IndexOf('.') < 0 ? "" : name;
      }
    }
  }
}
