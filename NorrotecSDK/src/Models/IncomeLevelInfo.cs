/*
 * Carries one income level entry with an id, priority, external identifier, name and token.
 * GetFieldType types those five names and sends others to the base model. GetSortField gives the
 * name and the token their .sort form.
 */
using System;

namespace Norrotec.SDK.Models {

  public class IncomeLevelInfo : SDKModel {
    public IncomeLevelInfo() { }
    public virtual System.Guid income_level_id { get; set; }
    /// <summary>
    /// This is a plain int typed INT, so it reads 0 when unset.
    /// </summary>
    public virtual int priority { get; set; }
    public virtual string external_identifier { get; set; }

    public virtual string income_level_name { get; set; }
    public virtual string token { get; set; }

    public virtual System.Nullable<System.DateTime> sync_success_utc { get; set; }
    public virtual System.Nullable<System.DateTime> patch_utc { get; set; }

    public override FieldType GetFieldType(string name) {
      switch(name) {
        case "income_level_id": return FieldType.GUID;
        case "priority": return FieldType.INT;
        case "external_identifier": return FieldType.STRING;
        case "income_level_name": return FieldType.STRING;
        case "token": return FieldType.STRING;
        default: return base.GetFieldType(name);
      }
    }

    public static string GetSortField(string name) {
      switch(name) {
        case "income_level_name": return name + ".sort";
        case "token": return name + ".sort";
        case "income_level_id": return name;
        case "priority": return name;
        case "external_identifier": return name;
        case "income_level_name.sort": return name;
        case "token.sort": return name;
        // Example: token gives token.sort, token.sort gives itself, and priority gives priority.
        // sync_success_utc gives an empty string, and null gives null.
        default: return name != null && name.IndexOf('.') < 0 ? "" : name;
      }
    }
  }
}
