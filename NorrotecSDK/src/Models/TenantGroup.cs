namespace Norrotec.SDK.Models
{
  // posted
  public class TenantGroup : TenantGroupInfo
  {
    /// <summary>
    /// Adds nothing to TenantGroupInfo; it exists as the full-model type.
    /// </summary>
    public TenantGroup()
    {
    }
  } // type
} // ns
