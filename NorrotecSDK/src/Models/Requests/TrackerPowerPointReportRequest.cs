/*
 * Parameters of a PowerPoint report for one tracker and the chosen wave ids, with word-cloud
 * exclusion words keyed by action id.
 */
using System;
using System.Collections.Generic;

namespace Norrotec.SDK.Models.Requests
{
  // posted
  public class TrackerPowerPointReportRequest
  {
    public System.Guid tracker_id { get; set; }

    public System.Guid[] wave_ids { get; set; }

    public System.Collections.Generic.Dictionary<System.Guid, System.Collections.Generic.List<string>> action_word_cloud_exclusions { get; set; }

    /// <summary>
    /// Defaults to true, so a request that leaves it unset includes mission incompletes.
    /// </summary>
    public bool include_mission_incompletes { get; set; } = true;

  } // type
} // ns
