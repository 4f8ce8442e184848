namespace Norrotec.SDK.Models
{
    /// <summary>BrandSyncVersion</summary>
    public enum BrandSyncVersion
    {
        /// <summary>pre_release</summary>
        pre_release,

        /// <summary>brand_split</summary>
        brand_split,

        /// <summary>brand_isolated</summary>
        brand_isolated,
    }
}
