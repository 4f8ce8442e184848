/*
 * Plain data holder with no logic: it carries the inputs of a feasibility query next to the
 * feasibility and feasibility_count results, all as settable properties.
 */
namespace Norrotec.SDK.Models {
public class CintFeasibility {
public int incidence_rate { get; set; }
public int length_of_interview { get; set; }
public int cint_country_id { get; set; }
public int limit { get; set; }
public int field_period { get; set; }
 public System.Collections.Generic.List<CintQuotaGroup> quota_groups { get; set; }
public System.Collections.Generic.List<string> dedupe_tags { get; set; }
public double feasibility { get; set; }
public int feasibility_count { get; set; }
}}
