namespace Norrotec.SDK.Models.Requests
{
  // posted
  public class AdjustScoringExemptionRequest
  {
    /// <summary>
    /// true grants the exemption, false removes it.
    /// </summary>
    public bool is_exempt { get; set; }

  } // type
} // ns
