/*
 * Carries one industry entry with an id, priority, name and external identifier, and maps these
 * names to field types and sort fields. Only industry_name sorts on a .sort form.
 */
using System;

namespace Norrotec.SDK.Models {

  public class IndustryInfo : SDKModel {
    public IndustryInfo() { }
    public virtual System.Guid industry_id { get; set; }
    public virtual int priority { get; set; }

    public virtual string industry_name { get; set; }
    public virtual string external_identifier { get; set; }

    public virtual System.Nullable<System.DateTime> sync_success_utc { get; set; }
    public virtual System.Nullable<System.DateTime> patch_utc { get; set; }

    public override FieldType GetFieldType(string name) {
      switch(name) {
        case "industry_id": return FieldType.GUID;
        case "priority": return FieldType.INT;
        case "industry_name": return FieldType.STRING;
        case "external_identifier": return FieldType.STRING;
        default: return base.GetFieldType(name);
      }
    }

    public static string GetSortField(string name) {
      switch(name) {
        case "industry_name": return name + ".sort";
        case "industry_id": return name;
        case "priority": return name;
        case "industry_name.sort": return name;
        case "external_identifier": return name;
        // Example: industry_name gives industry_name.sort and external_identifier gives itself. An
        // undotted unknown name such as patch_utc gives an empty string.
        default: return name != null && name.IndexOf('.') < 0 ? "" : name;
      }
    }
  }
}
