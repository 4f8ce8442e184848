/*
 * Describes one sequential event of a brand, with its area, source, type and status, its creation,
 * schedule and processing times, and its payload, parameters and log text. It also tells the
 * SDKModel handling how to treat each field by name. GetFieldType maps column names to a FieldType
 * and defers unknown names to the base class. The static GetSortField turns a requested sort field
 * into an accepted name, or into an empty string when the name is not accepted.
 */
using System;

namespace Norrotec.SDK.Models
{
  // posted
  public class SequentialEventInfo : SDKModel
  {
    public SequentialEventInfo()
    {
    }

    public virtual System.Guid sequential_event_id { get; set; }

    public virtual System.Guid brand_id { get; set; }

    public virtual Norrotec.SDK.Models.SequentialEventArea sequential_event_area { get; set; }

    public virtual Norrotec.SDK.Models.SequentialEventSource sequential_event_source { get; set; }

    public virtual Norrotec.SDK.Models.SequentialEventType sequential_event_type { get; set; }

    public virtual Norrotec.SDK.Models.SequentialEventStatus sequential_event_status { get; set; }

    public virtual System.DateTime created_utc { get; set; }

    public virtual System.DateTime scheduled_utc { get; set; }

    /// <summary>
    /// Nullable, unlike created_utc and scheduled_utc; GetFieldType still reports it as DATETIME.
    /// </summary>
    public virtual System.DateTime? processed_utc { get; set; }

    public virtual string payload { get; set; }

    public virtual string additional_parameters { get; set; }

    public virtual string process_log { get; set; }

    public virtual System.DateTime? sync_success_utc { get; set; }

    public virtual System.DateTime? patch_utc { get; set; }

    /// <summary>
    /// The enum-typed members are reported as INT. sync_success_utc and patch_utc have no case
    /// here, so like any unlisted name they fall through to base.GetFieldType.
    /// </summary>
    override public FieldType GetFieldType(string name)
    {
      FieldType result = FieldType.OTHER;
      switch (name)
      {
        case "sequential_event_id": result = FieldType.GUID; break;
        case "brand_id": result = FieldType.GUID; break;
        case "sequential_event_area": result = FieldType.INT; break;
        case "sequential_event_source": result = FieldType.INT; break;
        case "sequential_event_type": result = FieldType.INT; break;
        case "sequential_event_status": result = FieldType.INT; break;
        case "created_utc": result = FieldType.DATETIME; break;
        case "scheduled_utc": result = FieldType.DATETIME; break;
        case "processed_utc": result = FieldType.DATETIME; break;
        case "payload": result = FieldType.STRING; break;
        case "additional_parameters": result = FieldType.STRING; break;
        case "process_log": result = FieldType.STRING; break;
        default: result = base.GetFieldType(name); break;
      }

      return result;
    }

    /// <summary>
    /// Listed columns pass through unchanged, so "payload" gives "payload". Any other name is kept
    /// only if it contains a period: "foo" gives "" and "extra.score" is returned as is. A null
    /// name matches no case, and the null check returns "" before IndexOf could throw.
    /// sync_success_utc and patch_utc are not listed, so they give "".
    /// </summary>
    static public string GetSortField(string name)
    {
      switch (name)
      {
        case "sequential_event_id":
        case "brand_id":
        case "sequential_event_area":
        case "sequential_event_source":
        case "sequential_event_type":
        case "sequential_event_status":
        case "created_utc":
        case "scheduled_utc":
        case "processed_utc":
        case "payload":
        case "additional_parameters":
        case "process_log":
          return name;
        default:
          return (name == null || name.IndexOf(".") < 0 ? "" : name); // if it has a period, it should be from a easy_filter (elastic), we allow it since relies on elastic to sort
      }
    }
  } // type
} // ns
