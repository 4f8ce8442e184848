/*
 * Settable data holder for a mission's targeting and sizing settings, with no logic. It holds the
 * age range; referenced languages, genders, regions, questions and categories; the quota groups;
 * and the interview figures.
 */
namespace Norrotec.SDK.Models {
public class CintMissionConfiguration {
public bool is_gdpr { get; set; }
public bool region_quotas_disabled { get; set; }
public bool gender_quotas_disabled { get; set; }
public bool all_regions { get; set; }
public int min_age { get; set; }
public int max_age { get; set; }
 public CintEntityReference[] languages { get; set; }
 public CintEntityReference[] genders { get; set; }
 public CintEntityReference[] regions { get; set; }
 public CintEntityReference[] cint_questions { get; set; }
 public CintEntityReference[] dedupe_missions { get; set; }
public int incidence_rate { get; set; }
public int length_of_interview { get; set; }
public int limit { get; set; }
 public CintEntityReference cint_country { get; set; }
 public CintEntityReference cint_region_type { get; set; }
public int field_period { get; set; }
 public System.Collections.Generic.List<CintQuotaGroup> quota_groups { get; set; }
 /// <summary>
 /// Each entry pairs a DateTime with a whole list of quota groups; nothing in this class orders,
 /// limits or fills this list.
 /// </summary>
 public System.Collections.Generic.List<System.Tuple<System.DateTime, System.Collections.Generic.List<CintQuotaGroup>>> previous_quota_groups { get; set; }
 public CintEntityReference[] categories { get; set; }
 public CintEntityReference[] targeted_panel_ids { get; set; }
public System.Guid? default_language_id { get; set; }
public string default_language_code { get; set; }
public int valid_incidence_rate_min { get; set; }
public bool custom_incidence_rate { get; set; }
}}
