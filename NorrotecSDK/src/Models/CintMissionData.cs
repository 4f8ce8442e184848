/*
 * Settable data holder with no logic, bundling a mission's configuration, its status and status
 * time, statistics, initial and current CPI, repricing data, cost and close dates.
 */
namespace Norrotec.SDK.Models {
public class CintMissionData {
 public CintMissionConfiguration config { get; set; }
 public CintMissionStatus cint_mission_status { get; set; }
public System.DateTime? cint_mission_status_utc { get; set; }
 public CintStatistics statistics { get; set; }
 /// <summary>
 /// Kept apart from config.quota_groups; no code here links the two lists.
 /// </summary>
 public System.Collections.Generic.List<CintQuotaGroup> quota_groups_statistics { get; set; }
 public CintReprice reprice { get; set; }
 public CintCpi cpi_initial { get; set; }
 public CintCpi cpi_current { get; set; }
public decimal current_cost { get; set; }
public System.DateTime? cint_closed_utc { get; set; }
public System.DateTime? expected_close_utc { get; set; }
public System.DateTime? expected_complete_utc { get; set; }
 public System.Collections.Generic.List<CintMissionStatusReason> cint_mission_status_reasons { get; set; }
 public CintPauseReason cint_pause_reason { get; set; }
public int cint_resume_attempts { get; set; }
}}
