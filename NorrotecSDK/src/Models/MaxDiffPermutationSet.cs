/*
 * Concrete permutation set model that adds nothing to MaxDiffPermutationSetInfo.
 */
namespace Norrotec.SDK.Models
{
	using Norrotec;
	using Norrotec.SDK;
	
	public class MaxDiffPermutationSet : Norrotec.SDK.Models.MaxDiffPermutationSetInfo
	{
		public MaxDiffPermutationSet() : base()
		{
		}
			

	}
}
