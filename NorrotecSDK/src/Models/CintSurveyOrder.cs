/*
 * Settable survey order with identifiers, names, link templates, categories, incidence rate,
 * interview length, country, limit, field period, quota groups and targeted panels. Array fields
 * stay null unless set, and there is no logic.
 */
namespace Norrotec.SDK.Models {
public class CintSurveyOrder {
public int cint_survey_id { get; set; }
 public string[] dedupe_tags { get; set; }
public decimal feasibility { get; set; }
public string name { get; set; }
public string reference_number { get; set; }
public string link_template { get; set; }
public string test_link_template { get; set; }
 public int[] categories { get; set; }
public int incidence_rate { get; set; }
public int length_of_interview { get; set; }
public int cint_country_id { get; set; }
public int limit { get; set; }
public int field_period { get; set; }
 public CintQuotaGroup[] quota_groups { get; set; }
 public int[] targeted_panel_ids { get; set; }
}}
