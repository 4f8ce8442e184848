/*
 * Carries one named global setting with plain and encrypted value fields, an encrypted flag and a
 * key number. GetFieldType maps each property name to its FieldType and sends other names to the
 * base model. GetSortField maps a name to the field to sort on.
 */
using System;

namespace Norrotec.SDK.Models {

public class GlobalSettingInfo : SDKModel {
    public GlobalSettingInfo() { }
    public virtual System.Guid global_setting_id { get; set; }
    public virtual string name { get; set; }
    /// <summary>
    /// The false flag means any use of value still compiles, with only a warning.
    /// </summary>
    [Obsolete("Use GetValue(), value could be encrypted",false)]
    public virtual string value { get; set; }
    public virtual string value_encrypted { get; set; }
    public virtual bool encrypted { get; set; }
    public virtual string key_number { get; set; }

    public virtual System.Nullable<System.DateTime> sync_success_utc { get; set; }
    public virtual System.Nullable<System.DateTime> patch_utc { get; set; }

    public override FieldType GetFieldType(string name) {
      switch(name) {
        case "global_setting_id": return FieldType.GUID;
        case "name": return FieldType.STRING;
        case "value": return FieldType.STRING;
        case "value_encrypted": return FieldType.STRING;
        case "encrypted": return FieldType.BOOL;
        case "key_number": return FieldType.STRING;
        default: return base.GetFieldType(name);
      }
    }

    public static string GetSortField(string name) {
      switch(name) {
        case "name": return name +".keyword";
        case "global_setting_id": return name;
        case "value": return name;
        case "value_encrypted": return name;
        case "encrypted": return name;
        case "key_number": return name;
        // Example: name gives name.keyword, and name.keyword passes through unchanged because it
        // has a dot. Undotted unknown names such as patch_utc give an empty string, and null stays
        // null.
        default: return name != null && name.IndexOf('.') < 0 ? "" : name;
      }
    }
  }
}
