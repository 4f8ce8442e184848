/*
 * Plain data holder of an int permutation id, an int array of assigned attributes and a step
 * priority.
 */
namespace Norrotec.SDK.Models
{
    public class MaxDiffCorrelationData
    {
		public int permutation_id { get; set; }
		public int[] assigned_attributes { get; set; }
		public int first_set_step_priority { get; set; }
	}
}
