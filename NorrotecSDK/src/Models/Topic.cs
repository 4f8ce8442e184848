namespace Norrotec.SDK.Models
{
    /// <summary>
    /// Adds nothing to TopicInfo; it is the hydrated type.
    /// </summary>
    public class Topic : TopicInfo
    {
        public Topic()
        {
        }
    }
} //  end of namespace
