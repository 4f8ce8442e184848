namespace Norrotec.SDK.Models
{
  // posted
  public class Tracker : TrackerInfo
  {
    /// <summary>
    /// Adds nothing to TrackerInfo; it exists as the full-model type.
    /// </summary>
    public Tracker()
    {
    }
  } // type
} // ns
