/*
 * Plain settable data holder with four free-text fields and an optional interaction time paired
 * with an optional InteractionTimeKind.
 */
namespace Norrotec.SDK.Models
{
    public class AIScreenerGenerator
    {
        public virtual string target_audience { get; set; }
        public virtual string target_consumers { get; set; }
        /// <summary>
        /// Nullable, so an unset time stays null rather than zero.
        /// </summary>
        public virtual int? interaction_time { get; set; }
        public virtual InteractionTimeKind? interaction_time_kind { get; set; }
        public virtual string brands_included { get; set; }
        public virtual string consumers_behavior { get; set; }
    }
}
