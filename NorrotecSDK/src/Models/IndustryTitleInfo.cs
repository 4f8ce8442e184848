/*
 * Carries one title within an industry, keyed by its own id and by industry_id, plus
 * industry_name. GetFieldType types only the two ids and the title name, while GetSortField also
 * accepts industry_name.
 */
using System;

namespace Norrotec.SDK.Models {

  public class IndustryTitleInfo : SDKModel {
    public IndustryTitleInfo() { }
    public virtual System.Guid industry_title_id { get; set; }
    public virtual System.Guid industry_id { get; set; }

    public virtual string industry_title_name { get; set; }

    /// <summary>
    /// This property is not virtual and is absent from GetFieldType, so the base model types it,
    /// though it sorts under its own name.
    /// </summary>
    public string industry_name { get; set; }

    public virtual System.Nullable<System.DateTime> sync_success_utc { get; set; }
    public virtual System.Nullable<System.DateTime> patch_utc { get; set; }

    public override FieldType GetFieldType(string name) {
      switch(name) {
        case "industry_title_id": return FieldType.GUID;
        case "industry_id": return FieldType.GUID;
        case "industry_title_name": return FieldType.STRING;
        default: return base.GetFieldType(name);
      }
    }

    public static string GetSortField(string name) {
      switch(name) {
        case "industry_title_name": return name + ".sort";
        case "industry_title_id": return name;
        case "industry_id": return name;
        case "industry_title_name.sort": return name;
        case "industry_name": return name;
        default: return name != null && name.IndexOf('.') < 0 ? "" : name;
      }
    }
  }
}
