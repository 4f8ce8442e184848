/*
 * Describes a brand-level interface configuration entry: its brand, an optional mission, action
 * and creator, a display name, entity and key, and created and updated times. GetFieldType and
 * GetSortField map property names to storage types and sort fields. entity and key sort on their
 * .sort form.
 */
using System;

namespace Norrotec.SDK.Models {

  public class InterfaceConfigBrandInfo : SDKModel {
    public InterfaceConfigBrandInfo() { }
    public virtual System.Guid interface_config_brand_id { get; set; }
    public virtual System.Guid brand_id { get; set; }
    public virtual System.Nullable<System.Guid> mission_id { get; set; }
    public virtual System.Nullable<System.Guid> action_id { get; set; }
    public virtual System.Nullable<System.Guid> user_id_creator { get; set; }

    public virtual string display_name { get; set; }
    public virtual string entity { get; set; }
    public virtual string key { get; set; }

    /// <summary>
    /// These two stamps are neither virtual nor nullable and are absent from GetFieldType, yet both
    /// sort under their own names.
    /// </summary>
    public System.DateTime created_utc { get; set; }
    public System.DateTime updated_utc { get; set; }

    public virtual System.Nullable<System.DateTime> sync_success_utc { get; set; }
    public virtual System.Nullable<System.DateTime> patch_utc { get; set; }

    public override FieldType GetFieldType(string name) {
      switch(name) {
        case "interface_config_brand_id": return FieldType.GUID;
        case "brand_id": return FieldType.GUID;
        case "mission_id": return FieldType.GUID;
        case "action_id": return FieldType.GUID;
        case "user_id_creator": return FieldType.GUID;
        case "display_name": return FieldType.STRING;
        case "entity": return FieldType.STRING;
        case "key": return FieldType.STRING;
        // json_payload is declared only on the InterfaceConfigBrand subclass, but it is typed
        // here, so the mapping also holds for this base type.
        case "json_payload": return FieldType.STRING;
        default: return base.GetFieldType(name);
      }
    }

    public static string GetSortField(string name) {
      switch(name) {
        case "entity": return name + ".sort";
        case "key": return name + ".sort";
        case "interface_config_brand_id": return name;
        case "brand_id": return name;
        case "key.sort": return name;
        case "mission_id": return name;
        case "action_id": return name;
        case "user_id_creator": return name;
        case "display_name": return name;
        case "json_payload": return name;
        case "entity.sort": return name;
        case "created_utc": return name;
        case "updated_utc": return name;
        // Example: key gives key.sort, display_name gives itself, and patch_utc gives an empty
        // string.
        default: return name != null && name.IndexOf('.') < 0 ? "" : name;
      }
    }
  }
}
