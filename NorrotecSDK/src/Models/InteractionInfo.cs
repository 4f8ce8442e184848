/*
 * Records one user interaction of a given kind, with its time, its brand, an optional mission and
 * action, and a data string. GetFieldType types all eight of these properties and sends others,
 * such as the sync stamps, to the base model. GetSortField returns those eight names unchanged.
 */
using System;

namespace Norrotec.SDK.Models {

  public class InteractionInfo : SDKModel {
    public InteractionInfo() { }
    public virtual System.Guid interaction_id { get; set; }
    public virtual System.Guid user_id { get; set; }
    /// <summary>
    /// This id is nullable, yet GetFieldType still reports GUID for it and for action_id.
    /// </summary>
    public virtual System.Nullable<System.Guid> mission_id { get; set; }
    public virtual System.Nullable<System.Guid> action_id { get; set; }
    public virtual System.Guid brand_id { get; set; }
    public virtual InteractionKind interaction_kind { get; set; }
    /// <summary>
    /// Unlike the sync stamps, this time is not nullable, so an unset value is DateTime.MinValue.
    /// </summary>
    public virtual System.DateTime stamp_utc { get; set; }
    public virtual string interaction_data { get; set; }

    public virtual System.Nullable<System.DateTime> sync_success_utc { get; set; }
    public virtual System.Nullable<System.DateTime> patch_utc { get; set; }

    public override FieldType GetFieldType(string name) {
      switch(name) {
        case "interaction_id": return FieldType.GUID;
        case "user_id": return FieldType.GUID;
        case "mission_id": return FieldType.GUID;
        case "action_id": return FieldType.GUID;
        case "brand_id": return FieldType.GUID;
        case "interaction_kind": return FieldType.INT;
        case "stamp_utc": return FieldType.DATETIME;
        case "interaction_data": return FieldType.STRING;
        default: return base.GetFieldType(name);
      }
    }

    public static string GetSortField(string name) {
      switch(name) {
        case "interaction_id": return name;
        case "user_id": return name;
        case "mission_id": return name;
        case "action_id": return name;
        case "stamp_utc": return name;
        case "brand_id": return name;
        case "interaction_kind": return name;
        case "interaction_data": return name;
        // No name gets a suffix here, and patch_utc or any other undotted unknown name gives an
        // empty string.
        default: return name != null && name.IndexOf('.') < 0 ? "" : name;
      }
    }
  }
}
