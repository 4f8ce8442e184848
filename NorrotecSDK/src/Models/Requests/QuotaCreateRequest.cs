/*
 * Request to create a named quota in a brand, with a description, an access kind, optional age and
 * region classification ids (nullable, so they may be omitted), and field groups split into
 * interlocked and non-interlocked arrays.
 */
using System;

namespace Norrotec.SDK.Models.Requests
{
  // posted
  public class QuotaCreateRequest
  {
    public System.Guid brand_id { get; set; }

    public string quota_name { get; set; }

    public string description { get; set; }

    public QuotaAccessKind quota_access_kind { get; set; }

    public System.Nullable<System.Guid> age_classification_id { get; set; }

    public System.Nullable<System.Guid> region_classification_id { get; set; }

    public QuotaFieldGroup[] interlocked_quota_fields { get; set; }

    public QuotaFieldGroup[] non_interlocked_quota_fields { get; set; }

  } // type
} // ns
