using System;
namespace Norrotec.SDK.Models
{
    /// <summary>
    /// Represents a target within the ProfileTarget system (future naming)
    /// </summary>
    public class TargetInfo
    {
        /// <summary>
        /// Holds one target entry; which other members carry meaning depends on
        /// mission_target_kind.
        /// </summary>
        public TargetInfo()
        {
        }

        /// This is the new naming structure (plus name)
        /// MissionTargetKind
        /// ConditionGroupTarget -> IFGROUP...EDNGROUP when is_or == false
        /// ConditionGroupTarget -> IFORGROUP...EDNGROUP when is_or == true
        /// ConditionTargetQueryFilterGroup -> IFGROUP...EDNGROUP (not legal in target list; this is a sub-record, not a target itself)
        /// ConditionTargetQueryFilterOr -> OR (not legal in target list; this is a sub-record, not a target itself)
        /// ConditionTargetMinMax -> IFMINMAX([questionCodeName],minimum,maximum) also IFMINMAX
        /// ConditionTargetEquals -> IFCODE
        /// ConditionTargetInList -> IFCODELIST (might be IFCODENOTLIST later)
        /// ConditionTargetIsSelected -> IFSELECTED
        /// ConditionTargetIsNotSelected -> IFNOTSELECTED
        /// ConditionTargetAlways -> IFALWAYS
        /// ConditionTargetRegexMatch -> IFREGEXMATCH (not preferred but legal)
        /// ConditionTargetRegexNoMatch -> IFREGEXNOMATCH (not preferred but legal)
        /// ConditionTargetSimpleQf -> SIMPLEQF (Norrotec currently only; not preferred but legal)
        /// ConditionTargetIsSelectedFormula -> IFSELECTEDFORMULA (Norrotec currently only; not preferred but legal)
        public virtual MissionTargetKind mission_target_kind
        {
            get;
            set;
        }

        public virtual Int32 priority
        {
            get;
            set;
        }

        public virtual bool? is_internal
        {
            get;
            set;
        }


        /// <summary>
        /// Still the backing store for query_filters_is_or, so reading or writing either name
        /// touches the same value.
        /// </summary>
        [Obsolete("use query_filters_is_or", false)]
        public virtual bool is_or
        {
            get;
            set;
        }

        /// <summary>
        /// For query filter group records ony, determines whether this QF group is anded or ored.
        /// </summary>
        /// <value><c>true</c> if query filters is or; otherwise, <c>false</c>.</value>
        public bool query_filters_is_or
        {
            get
            {
                return is_or;
            }

            set
            {
                is_or = value;
            }
        }

        /// <summary>
        /// Read alongside query_filters_is_or, which decides whether these entries are combined
        /// with AND or OR.
        /// </summary>
        public QueryFilterEntry[] query_filters
        {
            get;
            set;
        }

        /// <summary>
        /// This is the profile target group within the profile
        /// Only valid for ConditionTargetQueryFilterOr (or) 
        /// and ConditionTargetQueryFilterGroup (start/end) only
        /// </summary>
        /// <value>The group identifier.</value>
        public virtual Guid? group_id
        {
            get;
            set;
        }

        /// <summary>
        /// This is the name _tag_ of the profile target group within the profile
        /// this is used to MATCH start,end pairs up as they appear, but is normally not displayed or relied upon
        /// in user interfaces
        /// Only valid for ConditionTargetQueryFilterOr (or) 
        /// and ConditionTargetQueryFilterGroup (start/end) only
        /// </summary>
        /// <value>The group name.</value>
        public virtual string group_name
        {
            get;
            set;
        }

        /// <summary>
        /// This is used as the target group is and/or. It is ANDed by default.
        /// CHANGE THIS TO TRUE to OR the contents.
        /// Only valid for ConditionTargetQueryFilterOr (or) 
        /// and ConditionTargetQueryFilterGroup (start/end) only
        /// </summary>
        /// <value><c>true</c> if the group is or; otherwise, <c>false</c>.</value>
        public virtual bool group_is_or
        {
            // Separate from query_filters_is_or: this flag applies to the group record, not to the
            // query filters list.
            get;
            set;
        }

    }
}
