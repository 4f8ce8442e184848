/*
 * Carries a household entry with an id, priority, external identifier, name and token. It answers
 * field-type and sort-field queries by property name, and GetFieldType sends any name beyond those
 * five to the base model.
 */
using System;

namespace Norrotec.SDK.Models {

  public class HouseholdInfo : SDKModel {
    public HouseholdInfo() { }
    public virtual System.Guid household_id { get; set; }
    public virtual int priority { get; set; }
    public virtual string external_identifier { get; set; }

    public virtual string household_name { get; set; }
    public virtual string token { get; set; }

    public virtual System.Nullable<System.DateTime> sync_success_utc { get; set; }
    public virtual System.Nullable<System.DateTime> patch_utc { get; set; }

    public override FieldType GetFieldType(string name) {
      switch(name) {
        case "household_id": return FieldType.GUID;
        case "priority": return FieldType.INT;
        case "external_identifier": return FieldType.STRING;
        case "household_name": return FieldType.STRING;
        case "token": return FieldType.STRING;
        default: return base.GetFieldType(name);
      }
    }

    public static string GetSortField(string name) {
      switch(name) {
        // household_name and token sort on their .sort form. A name already ending in .sort maps
        // to itself, so applying the mapping twice gives the same result.
        case "household_name": return name + ".sort";
        case "token": return name + ".sort";
        case "household_id": return name;
        case "priority": return name;
        case "external_identifier": return name;
        case "household_name.sort": return name;
        case "token.sort": return name;
        default: return name != null && name.IndexOf('.') < 0 ? "" : name;
      }
    }
  }

}
