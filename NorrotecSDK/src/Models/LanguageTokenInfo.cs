/*
 * Carries one language token with its platform and default text, and maps those names to field
 * types and sort fields.
 */
using System;

namespace Norrotec.SDK.Models {

  public class LanguageTokenInfo : SDKModel {
    public LanguageTokenInfo() { }
    public virtual System.Guid language_token_id { get; set; }
    public virtual string token { get; set; }
    public virtual string platform { get; set; }
    public virtual string default_text { get; set; }

    public virtual System.Nullable<System.DateTime> sync_success_utc { get; set; }
    public virtual System.Nullable<System.DateTime> patch_utc { get; set; }

    public override FieldType GetFieldType(string name) {
      switch(name) {
        case "language_token_id": return FieldType.GUID;
        case "token": return FieldType.STRING;
        case "platform": return FieldType.STRING;
        case "default_text": return FieldType.STRING;
        default: return base.GetFieldType(name);
      }
    }

    public static string GetSortField(string name) {
      switch(name) {
        case "token": return name + ".sort";
        case "platform": return name + ".sort";
        case "language_token_id": return name;
        case "token.sort": return name;
        case "platform.sort": return name;
        // default_text sorts on its .keyword form, while token and platform use .sort. For
        // example, default_text gives default_text.keyword, and passing that back returns it
        // unchanged through the dotted default.
        case "default_text": return name + ".keyword";
        // Undotted unknown names give an empty string, and null stays null.
        default: return name != null && name.IndexOf('.') < 0 ? "" : name;
      }
    }
  }
}
