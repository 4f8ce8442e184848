/*
 * Plain container for a permutation set: a string id, three counts, and a list of
 * MaxDiffPermutation entries. The constructor creates the list empty, so it starts non-null.
 */
namespace Norrotec.SDK.Models
{
	using System.Collections.Generic;

	public class MaxDiffPermutations
	{
		public MaxDiffPermutations()
		{
			permutations = new List<MaxDiffPermutation>();
		}
		public string permutation_set_id { get; set; }
		public int attribute_count { get; set; }
		public int set_count { get; set; }
		public int response_count { get; set; }
		public List<MaxDiffPermutation> permutations { get; set; }
	}
}
