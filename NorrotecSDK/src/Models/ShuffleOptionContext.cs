namespace Norrotec.SDK.Models
{
  // posted
  public class ShuffleOptionContext
  {
    /// <summary>
    /// Wraps the response snapshots that option shuffling works from.
    /// </summary>
    public ActionResponseSnapshot[] responses { get; set; }
  } // type
} // ns
