/*
 * Pairs a required streak count with the points it awards.
 */
namespace Norrotec.SDK.Models
{
  // posted
  public class StreakInfiniteMileStone
  {
    public int required_streak_count { get; set; }

    public int award_points { get; set; }

  } // type
} // ns
