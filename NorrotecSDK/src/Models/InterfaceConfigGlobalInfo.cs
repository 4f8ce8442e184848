/*
 * Describes a global interface configuration entry with a priority, display name, entity and key,
 * and maps those names to field types and sort fields. entity and key sort on their .sort form,
 * and the other listed names sort as named.
 */
using System;

namespace Norrotec.SDK.Models {

  public class InterfaceConfigGlobalInfo : SDKModel {
    public InterfaceConfigGlobalInfo() { }
    public virtual System.Guid interface_config_global_id { get; set; }
    public virtual int priority { get; set; }

    public virtual string display_name { get; set; }
    public virtual string entity { get; set; }
    public virtual string key { get; set; }

    public virtual System.Nullable<System.DateTime> sync_success_utc { get; set; }
    public virtual System.Nullable<System.DateTime> patch_utc { get; set; }

    public override FieldType GetFieldType(string name) {
      switch(name) {
        case "interface_config_global_id": return FieldType.GUID;
        case "priority": return FieldType.INT;
        case "display_name": return FieldType.STRING;
        case "entity": return FieldType.STRING;
        case "key": return FieldType.STRING;
        // json_payload is declared only on the InterfaceConfigGlobal subclass, yet it is typed and
        // sortable here as well.
        case "json_payload": return FieldType.STRING;
        default: return base.GetFieldType(name);
      }
    }

    public static string GetSortField(string name) {
      switch(name) {
        case "entity": return name + ".sort";
        case "key": return name + ".sort";
        case "interface_config_global_id": return name;
        case "priority": return name;
        case "key.sort": return name;
        case "display_name": return name;
        case "json_payload": return name;
        case "entity.sort": return name;
        // Example: entity gives entity.sort, entity.sort gives itself, and sync_success_utc gives
        // an empty string.
        default: return name != null && name.IndexOf('.') < 0 ? "" : name;
      }
    }
  }
}
