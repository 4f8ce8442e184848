/*
 * Concrete MaxDiff metric model that adds nothing to MaxDiffMetricInfo.
 */
namespace Norrotec.SDK.Models
{
	using Norrotec;
	using Norrotec.SDK;
	
	public class MaxDiffMetric : Norrotec.SDK.Models.MaxDiffMetricInfo
	{
		public MaxDiffMetric() : base()
		{
		}
		
		
	}
}
