namespace Norrotec.SDK.Models
{
    /// <summary>
    /// This contains all the filters that may determine if an invite will qualify.
    /// </summary>
    public class QueryLocalFilterContainer
    {
        /// <summary>
        /// List of profile-based filters
        /// </summary>
        public QueryFilterEntry[] profile { get; set; }

        /// <summary>
        /// List of legal country-based filters (OFCCP)
        /// </summary>
        public QueryFilterEntry[] legal { get; set; }

        /// <summary>
        /// When profile_targets_is_or is true, the profile targets are combined with OR.
        /// </summary>
        public TargetInfo[] profile_targets { get; set; }
        public bool profile_targets_is_or { get; set; }
        public GroupedQueryFilterEntry[] shape_inclusion_groups { get; set; }
        public QueryFilterEntry[] shape_exclusion { get; set; }
        public GroupedQueryFilterEntry[] shape_exclusion_groups { get; set; }

        /// <summary>
        /// List of rejection filters that conflict with other actions
        /// </summary>
        public QueryFilterEntry[] actions { get; set; }
        /// <summary>
        /// Attribution filters, kept in their own list apart from action rejections.
        /// </summary>
        public QueryFilterEntry[] attributions { get; set; }
    }
}
