/*
 * Holds one tracker of a brand, adding its own columns to the lookup arrays inherited from
 * TrackerBase, and describes its fields by name for filtering and sorting. GetFieldType classifies
 * the stored columns. The Guid and LookupPair arrays and the sync and patch stamps have no case
 * there and go to the base class. GetSortField redirects the two text columns to their .sort
 * counterparts and otherwise passes through listed names or dotted ones.
 */
using System;

namespace Norrotec.SDK.Models
{
  // posted
  public class TrackerInfo : TrackerBase
  {
    public TrackerInfo()
    {
    }

    public virtual System.Guid tracker_id { get; set; }

    public virtual System.Guid brand_id { get; set; }

    public virtual string internal_label { get; set; }

    public virtual string internal_description { get; set; }

    public virtual Norrotec.SDK.Models.MissionStatus mission_status { get; set; }

    /// <summary>
    /// Although obsolete, it is still classified in GetFieldType and accepted by GetSortField, so
    /// removing the property means removing both of those cases too.
    /// </summary>
    [Obsolete("Obsolete,  mission_ids is calculated")]
    public virtual string missions_json { get; set; }

    /// <summary>
    /// These JSON string columns sit beside the Guid arrays below, and nothing in this class keeps
    /// the two forms in step.
    /// </summary>
    public virtual string brand_tags_json { get; set; }

    public virtual string brand_folders_json { get; set; }

    public virtual string research_types_json { get; set; }

    public virtual string research_type_other { get; set; }

    /// <summary>
    /// Both cadence and custom_cadence are enum-typed and reported as INT by GetFieldType.
    /// </summary>
    public virtual Norrotec.SDK.Models.Cadence cadence { get; set; }

    public virtual Norrotec.SDK.Models.CustomCadence custom_cadence { get; set; }

    public virtual System.DateTime? cadence_notify_utc { get; set; }

    public virtual System.Guid? user_id_creator { get; set; }

    public virtual System.Guid? user_id_modifier { get; set; }

    public virtual System.DateTime? completed_utc { get; set; }

    public virtual System.Guid? user_id_completer { get; set; }

    public virtual System.Guid? cloned_from_tracker_id { get; set; }

    public virtual System.DateTime? paused_utc { get; set; }

    /// <summary>
    /// These members are not virtual and have no GetFieldType case, so their type comes from
    /// base.GetFieldType, yet GetSortField accepts them by name.
    /// </summary>
    public System.Guid[] mission_ids { get; set; }

    public System.Guid[] brand_tag_ids { get; set; }

    public LookupPair[] brand_tags { get; set; }

    public System.Guid[] brand_folders_ids { get; set; }

    public System.Guid[] research_type_ids { get; set; }

    public virtual System.DateTime? sync_success_utc { get; set; }

    public virtual System.DateTime? patch_utc { get; set; }

    /// <summary>
    /// mission_status, cadence and custom_cadence report INT. Nullable Guid and DateTime members
    /// report GUID and DATETIME exactly as the non-nullable ones do.
    /// </summary>
    override public FieldType GetFieldType(string name)
    {
      FieldType result = FieldType.OTHER;
      switch (name)
      {
        case "tracker_id": result = FieldType.GUID; break;
        case "brand_id": result = FieldType.GUID; break;
        case "internal_label": result = FieldType.STRING; break;
        case "internal_description": result = FieldType.STRING; break;
        case "mission_status": result = FieldType.INT; break;
        case "missions_json": result = FieldType.STRING; break;
        case "brand_tags_json": result = FieldType.STRING; break;
        case "brand_folders_json": result = FieldType.STRING; break;
        case "research_types_json": result = FieldType.STRING; break;
        case "research_type_other": result = FieldType.STRING; break;
        case "cadence": result = FieldType.INT; break;
        case "custom_cadence": result = FieldType.INT; break;
        case "cadence_notify_utc": result = FieldType.DATETIME; break;
        case "user_id_creator": result = FieldType.GUID; break;
        case "user_id_modifier": result = FieldType.GUID; break;
        case "completed_utc": result = FieldType.DATETIME; break;
        case "user_id_completer": result = FieldType.GUID; break;
        case "cloned_from_tracker_id": result = FieldType.GUID; break;
        case "paused_utc": result = FieldType.DATETIME; break;
        default: result = base.GetFieldType(name); break;
      }

      return result;
    }

    /// <summary>
    /// internal_label becomes internal_label.sort and internal_description becomes
    /// internal_description.sort. Those .sort names are also listed and returned unchanged, so
    /// running the method again on its own output gives the same name. Other listed names pass
    /// through. Unlisted names give "" unless they contain a period, and null gives "".
    /// sync_success_utc and patch_utc are not listed, so they give "".
    /// </summary>
    static public string GetSortField(string name)
    {
      switch (name)
      {
        case "internal_label":
        case "internal_description":
          return name + ".sort";
        case "tracker_id":
        case "brand_id":
        case "internal_label.sort":
        case "internal_description.sort":
        case "mission_status":
        case "missions_json":
        case "brand_tags_json":
        case "brand_folders_json":
        case "research_types_json":
        case "research_type_other":
        case "cadence":
        case "custom_cadence":
        case "cadence_notify_utc":
        case "user_id_creator":
        case "user_id_modifier":
        case "completed_utc":
        case "user_id_completer":
        case "cloned_from_tracker_id":
        case "paused_utc":
        case "mission_ids":
        case "brand_tag_ids":
        case "brand_tags":
        case "brand_folders_ids":
        case "research_type_ids":
          return name;
        default:
          return (name == null || name.IndexOf(".") < 0 ? "" : name); // if it has a period, it should be from a easy_filter (elastic), we allow it since relies on elastic to sort
      }
    }
  } // type
} // ns
