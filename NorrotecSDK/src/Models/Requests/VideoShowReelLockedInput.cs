namespace Norrotec.SDK.Models.Requests
{
    /// <summary>
    /// True locks the show reel so it no longer updates; false keeps it in progress.
    /// </summary>
    public class VideoShowReelLockedInput
    {
        /// <summary>
        /// Determines if a video show reel should be locked.
        /// True = locked = completed = won't be updated
        /// False = unlocked = in progress = will update a video show reel
        /// </summary>
        public bool lock_video_show_reel { get; set; }
    }
}
