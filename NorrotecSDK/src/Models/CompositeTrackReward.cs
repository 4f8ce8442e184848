namespace Norrotec.SDK.Models
{
    /// <summary>
    /// A reward as listed for redemption.
    /// </summary>
    public class CompositeTrackReward
    {
    }
}
