/*
 * Holds a user profile's demographic ids, each optional, plus a gender.
 */
using System;

namespace Norrotec.SDK.Models {
  public class InsightsUserProfile {
    public virtual System.Nullable<System.Guid> ethnicity_id { get; set; }
    /// <summary>
    /// Unlike the nullable ids, gender is a plain enum, so an unset profile holds the enum's
    /// default value.
    /// </summary>
    public virtual Gender gender { get; set; }
    public virtual System.Nullable<System.Guid> income_level_id { get; set; }
    public virtual System.Nullable<System.Guid> state_id { get; set; }
    public virtual System.Nullable<System.Guid> region_id { get; set; }
    public virtual System.Nullable<System.Guid> education_id { get; set; }
    public virtual System.Nullable<System.Guid> employment_id { get; set; }
    public virtual System.Nullable<System.Guid> household_id { get; set; }
    public virtual System.Nullable<System.Guid> parenting_id { get; set; }
    public virtual System.Nullable<System.Guid> relationship_id { get; set; }
  }
}
