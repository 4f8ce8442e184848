namespace Norrotec.SDK.Models.Requests
{
  // posted
  public class QuotaFieldGroup
  {
    /// <summary>
    /// One group of quota fields.
    /// </summary>
    public QuotaField[] quota_fields { get; set; }

  } // type
} // ns
