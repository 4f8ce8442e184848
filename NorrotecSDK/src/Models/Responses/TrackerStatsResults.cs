/*
 * Compares an answer stats key with a comparison key, flagging significant increases and decreases
 * at the 95, 90, 85 and 80 levels.
 */
namespace Norrotec.SDK.Models.Responses
{
  // posted
  public class TrackerStatsResults
  {
    public TrackerStatsResults()
    {
    }

    public string answer_stats_key { get; set; }

    public string comparison_answer_stats_key { get; set; }

    /// <summary>
    /// Each level has separate increase and decrease flags, and all of them default to false.
    /// </summary>
    public bool stat_increase_95 { get; set; }

    public bool stat_decrease_95 { get; set; }

    public bool stat_increase_90 { get; set; }

    public bool stat_decrease_90 { get; set; }

    public bool stat_increase_85 { get; set; }

    public bool stat_decrease_85 { get; set; }

    public bool stat_increase_80 { get; set; }

    public bool stat_decrease_80 { get; set; }

  } // type
} // ns
