namespace Norrotec.SDK.Models
{
  // posted
  public class SpecialTile : SpecialTileInfo
  {
    /// <summary>
    /// Adds nothing to SpecialTileInfo; it exists as the full-model type.
    /// </summary>
    public SpecialTile()
    {
    }
  } // type
} // ns
