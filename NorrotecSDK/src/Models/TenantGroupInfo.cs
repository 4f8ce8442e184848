/*
 * Tenant group model with an id, name, description and url plus sync and patch timestamps, which
 * also describes its fields by name for the SDKModel filter and sort handling.
 */
using System;

namespace Norrotec.SDK.Models
{
  // posted
  public class TenantGroupInfo : SDKModel
  {
    public TenantGroupInfo()
    {
    }

    public virtual System.Guid tenant_group_id { get; set; }

    public virtual string name { get; set; }

    public virtual string description { get; set; }

    public virtual string url { get; set; }

    public virtual System.DateTime? sync_success_utc { get; set; }

    public virtual System.DateTime? patch_utc { get; set; }

    /// <summary>
    /// The three text fields report STRING and the id reports GUID; the two timestamps are not
    /// listed and fall to base.GetFieldType.
    /// </summary>
    override public FieldType GetFieldType(string name)
    {
      FieldType result = FieldType.OTHER;
      switch (name)
      {
        case "tenant_group_id": result = FieldType.GUID; break;
        case "name": result = FieldType.STRING; break;
        case "description": result = FieldType.STRING; break;
        case "url": result = FieldType.STRING; break;
        default: result = base.GetFieldType(name); break;
      }

      return result;
    }

    /// <summary>
    /// Only the four listed names pass through unchanged: "url" gives "url", "created" gives "",
    /// "meta.rank" is kept because it contains a period, and null gives "".
    /// </summary>
    static public string GetSortField(string name)
    {
      switch (name)
      {
        case "tenant_group_id":
        case "name":
        case "description":
        case "url":
          return name;
        default:
          return (name == null || name.IndexOf(".") < 0 ? "" : name); // if it has a period, it should be from a easy_filter (elastic), we allow it since relies on elastic to sort
      }
    }
  } // type
} // ns
