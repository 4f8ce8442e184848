namespace Norrotec.SDK.Models
{
    /// <summary>
    /// Adds nothing to TrackRewardInfo; it is the hydrated type.
    /// </summary>
    public class TrackReward : TrackRewardInfo
    {
        public TrackReward()
        {
        }
    }
} //  end of namespace
