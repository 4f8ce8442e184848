namespace Norrotec.SDK.Models
{
    /// <summary>
    /// An intermediate step when we're resolving a dot-separated property in a user profile
    /// </summary>
    public class QueryFilterParsedProperty
    {
        /// <summary>
        /// Holds the partial result of resolving a dotted path: the value reached so far and the
        /// path still left.
        /// </summary>
        public QueryFilterParsedProperty()
        {
        }

        /// <summary>
        /// The currently parsed value
        /// </summary>
        public object value { get; set; }
        /// <summary>
        /// The remaining properties that haven't been parsed from the dot-separated property
        /// </summary>
        public string remaining_fields { get; set; }
    }
}
