namespace Norrotec.SDK.Models
{
    /// <summary>
    /// Adds nothing to TrackInfo; it is the hydrated type.
    /// </summary>
    public class Track : TrackInfo
    {
        public Track()
        {
        }
    }
} //  end of namespace
