namespace Norrotec.SDK.Models
{
	/// <summary>
	/// The actual permuatation for a particular step. This is the Ids of the
	/// maxDiffMetrics.
	/// </summary>
	public class MaxDiffPermutation
	{
		/// <summary>
		/// Ids of the metrics shown in this step, in the order stored.
		/// </summary>
		public int[] attributes { get; set; }
	}
}
