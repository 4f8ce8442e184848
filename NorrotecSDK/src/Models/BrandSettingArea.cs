namespace Norrotec.SDK.Models
{
    /// <summary>BrandSettingArea</summary>
    public enum BrandSettingArea
    {
        /// <summary>ui</summary>
        ui,

        /// <summary>integration</summary>
        integration,
    }
}
