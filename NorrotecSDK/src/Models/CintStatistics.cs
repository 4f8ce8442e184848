/*
 * Plain integer counters and rates for a survey or quota: started, in survey, completes, exits by
 * reason, and the rates; nothing here computes them.
 */
namespace Norrotec.SDK.Models {
public class CintStatistics {
public int started { get; set; }
public int in_survey { get; set; }
public int completes { get; set; }
public int screenouts { get; set; }
public int quota_fulls { get; set; }
public int timeouts { get; set; }
public int quality_terminates { get; set; }
public int incidence_rate { get; set; }
public int length_of_interview { get; set; }
public int completion_rate { get; set; }
public int quota_full_rate { get; set; }
public int drop_out_rate { get; set; }
}}
