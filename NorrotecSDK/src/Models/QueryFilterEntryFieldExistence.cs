namespace Norrotec.SDK.Models
{
    /// <summary>
    /// Passes when the named profile field resolves to a non-empty value.
    /// </summary>
    public class QueryFilterEntryFieldExistence : QueryFilterEntry
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="fieldName"></param>
        public QueryFilterEntryFieldExistence(string fieldName) :
            base(QueryFilterKind.field_existence)
        {
            FieldName = fieldName;
        }

        protected string FieldName { get; set; }

        /// <summary>
        /// Check if it satisfies the filter
        /// </summary>
        /// <returns></returns>
        public override bool Satisfied(Mission mission, UserSnapshot snapshot)
        {
            if (snapshot.user_profile == null)
            {
                return false;
            }

            var val = ResolvePropertyValue(snapshot, FieldName);
            // A null value becomes empty and fails. Lowercasing does not change whether the string
            // is empty.
            return !string.IsNullOrEmpty(val.value == null ? string.Empty : val.value.ToString().ToLower());
        }

        /// <summary>
        /// Extract the dependencies of an action
        /// </summary>
        /// <returns></returns>
        public override MissionDependency ExtractDependencies()
        {
            return null;
        }
    }
}
