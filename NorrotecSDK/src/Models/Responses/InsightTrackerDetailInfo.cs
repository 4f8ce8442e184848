/*
 * Aggregated insight data for a tracker view: related actions and missions, a response count,
 * statistical splits for grids, genders and answers, word data, and per-key tracker comparison
 * results, plus the group it belongs to and that group's latest release time.
 */
using System;
using System.Collections.Generic;

namespace Norrotec.SDK.Models.Responses
{
  // posted
  public class InsightTrackerDetailInfo
  {
    /// <summary>
    /// Only actions, missions and tracker_stats_results start as empty lists; every other list
    /// stays null until set, so check those before enumerating.
    /// </summary>
    public InsightTrackerDetailInfo()
    {
      actions = new List<Norrotec.SDK.Models.Action>();
      missions = new List<Norrotec.SDK.Models.Mission>();
      tracker_stats_results = new List<TrackerStatsResults>();
    }

    public List<Norrotec.SDK.Models.Action> actions { get; set; }

    public Norrotec.SDK.Models.Action action { get; set; }

    public List<Norrotec.SDK.Models.Mission> missions { get; set; }

    public int responses { get; set; }

    public List<StatsSplit> grid_respondents { get; set; }

    public List<StatsSplit> grid_stats { get; set; }

    public List<StatsSplit> gender_stats { get; set; }

    public List<InsightGridTopPosition> grid_top_average { get; set; }

    public List<object[]> words_flat { get; set; }

    public List<KeyPhrase> words { get; set; }

    public List<StatsSplit> answer_stats { get; set; }

    public List<GridRowData> grid_row_stats { get; set; }

    public List<TrackerStatsResults> tracker_stats_results { get; set; }

    public System.Guid group_id { get; set; }

    public string group_name { get; set; }

    /// <summary>
    /// Non-nullable, so it reads as DateTime.MinValue when not set.
    /// </summary>
    public System.DateTime latest_group_release_utc { get; set; }

  } // type
} // ns
