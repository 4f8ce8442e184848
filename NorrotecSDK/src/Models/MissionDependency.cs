/*
 * Collects mission ids and action ids in two sets, plus an optional earliest date.
 */
namespace Norrotec.SDK.Models
{
	using System.Collections.Generic;
	using System;

	public class MissionDependency
	{
		public MissionDependency()
		{
			mission_ids = new HashSet<Guid>();
			action_ids = new HashSet<Guid>();
		}
		public HashSet<System.Guid> mission_ids { get; set; }
		public HashSet<System.Guid> action_ids { get; set; }
		public DateTime? EarliestDate { get; set; }
		/// <summary>
		/// Merges the other dependency's ids into this one; the HashSets drop duplicates. A null
		/// argument or null sets on it are skipped, and EarliestDate is left untouched.
		/// </summary>
		public void Append(MissionDependency dependency)
		{
			if (dependency != null)
			{
				if (dependency.mission_ids != null)
				{
					foreach (var m in dependency.mission_ids)
						mission_ids.Add(m);
				}

				if (dependency.action_ids != null)
				{
					foreach (var m in dependency.action_ids)
						action_ids.Add(m);
				}
			}
		}
	}
}
