/*
 * Gathers filter entries sorted into exclusions, grouped exclusions and grouped inclusions, with
 * satisfied and unsatisfied counters that start at zero.
 */
using System.Collections.Generic;
using Norrotec.SDK.Models;

namespace Norrotec.SDK.Models
{
	public class ShapeComputation
    {
		public System.Collections.Generic.List<QueryFilterEntry> ExclusionEntries { get; set; }
		
		public System.Collections.Generic.List<GroupedQueryFilterEntry> GroupedExclusionEntries { get; set; }
		
		public System.Collections.Generic.List<GroupedQueryFilterEntry> GroupedInclusionEntries { get; set; }
		
		public int SatisfiedEntry { get; set; }
		
		public int UnsatisfiedEntry { get; set; }
		
        /// <summary>
        /// All three lists start empty, so callers can add to them at once without a null check
        /// unless a setter later assigns null.
        /// </summary>
        public ShapeComputation()
		{
			this.ExclusionEntries = new System.Collections.Generic.List<QueryFilterEntry>();
			this.GroupedExclusionEntries = new System.Collections.Generic.List<GroupedQueryFilterEntry>();
			this.GroupedInclusionEntries = new System.Collections.Generic.List<GroupedQueryFilterEntry>();
		}
	}
}
