namespace Norrotec.SDK.Models
{
    /// <summary>BrandState</summary>
    public enum BrandState
    {
        /// <summary>creating</summary>
        creating,

        /// <summary>approving</summary>
        approving,

        /// <summary>approved</summary>
        approved,

        /// <summary>denied</summary>
        denied,

        /// <summary>disabled</summary>
        disabled,

        /// <summary>archived</summary>
        archived,
    }
}
