namespace Norrotec.SDK.Models
{
    /// <summary>ConsumptionMechanism</summary>
    public enum ConsumptionMechanism
    {
        /// <summary>assigned</summary>
        assigned,
    }
}
