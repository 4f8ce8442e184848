namespace Norrotec.SDK.Models
{
    /// <summary>
    /// Count of mission responses for one kind string.
    /// </summary>
    public class ActionStat
    {
        /// <summary>
        /// Mission Response Kind
        /// </summary>
        public string kind { get; set; }
        /// <summary>
        /// Number of mission responses
        /// </summary>
        public int count { get; set; }
    }
}
