namespace Norrotec.SDK.Models
{
    /// <summary>
    /// Adds nothing to TenantInfo; it is the hydrated type.
    /// </summary>
    public class Tenant : TenantInfo
    {
        public Tenant()
        {
        }
    }
} //  end of namespace
