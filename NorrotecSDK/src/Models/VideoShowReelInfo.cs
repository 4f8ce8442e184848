namespace Norrotec.SDK.Models
{
    /// <summary>
    /// A video showreel.
    /// </summary>
    public class VideoShowReelInfo : VideoShowReelBase
    {
    }
}
