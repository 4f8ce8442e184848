namespace Norrotec.SDK.Models
{
    /// <summary>
    /// This filter entry ensures that the user will have a certain level of profile completion before being eligible
    /// to demographics that require a certain level of profile completion
    /// </summary>
    public class QueryFilterEntryProfileCompletion : QueryFilterEntry
    {
        /// <summary>
        /// Uses the custom kind, so this filter is built in code from a threshold rather than
        /// chosen by kind.
        /// </summary>
        public QueryFilterEntryProfileCompletion(decimal minimum_percentage) : base(QueryFilterKind.custom)
        {
            this.minimum_percentage = minimum_percentage;
        }

        public override bool Satisfied(Mission mission, UserSnapshot snapshot)
        {
            if (snapshot.user_profile == null) return false;
            // Inclusive: a threshold of 80 passes a profile at exactly 80.
            return snapshot.user_profile.completion_percentage >= this.minimum_percentage;
        }

        public decimal minimum_percentage { get; set; }

        /// <summary>
        /// Returns null, so no mission dependency is recorded.
        /// </summary>
        public override MissionDependency ExtractDependencies()
        {
            return null;
        }
    }
}
