namespace Norrotec.SDK.Models
{
    /// <summary>BrandClusterKind</summary>
    public enum BrandClusterKind
    {
        /// <summary>standard</summary>
        standard,

        /// <summary>panel</summary>
        panel,

        /// <summary>adhoc</summary>
        adhoc,
    }
}
