/*
 * A named group of quotas with an integer limit_type; it has no logic.
 */
namespace Norrotec.SDK.Models {
public class CintQuotaGroup {
public int id { get; set; }
public string name { get; set; }
public int limit_type { get; set; }
 public System.Collections.Generic.List<CintQuota> quotas { get; set; }
}}
