/*
 * One entry of a mission's status history: mission, live and global status values, a UTC stamp and
 * internal notes, all as overridable properties.
 */
using System;

namespace Norrotec.SDK.Models
{
  // posted
  public class MissionStatusHistorySlim
  {
    public MissionStatusHistorySlim()
    {
    }

    public virtual Norrotec.SDK.Models.MissionStatus mission_status { get; set; }

    public virtual Norrotec.SDK.Models.MissionLiveStatus mission_live_status { get; set; }

    public virtual Norrotec.SDK.Models.GlobalMissionStatus global_mission_status { get; set; }

    /// <summary>
    /// Non-nullable, so it reads as DateTime.MinValue until set.
    /// </summary>
    public virtual System.DateTime stamp_utc { get; set; }

    public virtual string internal_notes { get; set; }

  } // type
} // ns
