/*
 * Holds a Guid-to-Guid map of step permutation assignments, created empty in the constructor so it
 * starts non-null.
 */
namespace Norrotec.SDK.Models
{
	using System.Collections.Generic;

	public class MaxDiffSettings
	{
		public MaxDiffSettings()
		{
			step_permutation_assignments = new Dictionary<System.Guid, System.Guid>();
		}
		public Dictionary<System.Guid, System.Guid> step_permutation_assignments { get; set; }
	}
}
