/*
 * Carries one language with an id, name, code, iso_short and iso_long, and maps those names to
 * field types and sort fields.
 */
using System;

namespace Norrotec.SDK.Models {

  public class LanguageInfo : SDKModel {
    public LanguageInfo() { }
    public virtual System.Guid language_id { get; set; }
    public virtual string language_name { get; set; }
    public virtual string language_code { get; set; }
    /// <summary>
    /// iso_short and iso_long are not virtual and are absent from GetFieldType, so the base model
    /// types them, though both sort under their own names.
    /// </summary>
    public string iso_short { get; set; }
    public string iso_long { get; set; }

    public virtual System.Nullable<System.DateTime> sync_success_utc { get; set; }
    public virtual System.Nullable<System.DateTime> patch_utc { get; set; }

    public override FieldType GetFieldType(string name) {
      switch(name) {
        case "language_id": return FieldType.GUID;
        case "language_name": return FieldType.STRING;
        case "language_code": return FieldType.STRING;
        default: return base.GetFieldType(name);
      }
    }

    public static string GetSortField(string name) {
      switch(name) {
        case "language_name": return name + ".sort";
        case "language_code": return name + ".sort";
        case "language_id": return name;
        case "language_name.sort": return name;
        case "language_code.sort": return name;
        case "iso_short": return name;
        case "iso_long": return name;
        // Example: language_code gives language_code.sort, iso_long gives itself, and null gives
        // null.
        default: return name != null && name.IndexOf('.') < 0 ? "" : name;
      }
    }
  }
}
