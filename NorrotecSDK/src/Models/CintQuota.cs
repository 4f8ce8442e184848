/*
 * One quota with its limit, feasibility count, target group and statistics; it has no logic.
 */
namespace Norrotec.SDK.Models {
public class CintQuota {
public int id { get; set; }
public string name { get; set; }
public int limit { get; set; }
public int feasibility_count { get; set; }
 public CintTargetGroup target_group { get; set; }
 public CintStatistics statistics { get; set; }
}}
