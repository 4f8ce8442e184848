namespace Norrotec.SDK.Models
{
    /// <summary>AssetType</summary>
    public enum AssetType
    {
        /// <summary>image</summary>
        image,

        /// <summary>video</summary>
        video,

        /// <summary>spreadsheet</summary>
        spreadsheet,

        /// <summary>other</summary>
        other,
    }
}
