/*
 * Concrete sampling product type, adding only a parameterless constructor to SamplingProductInfo.
 */
using Norrotec.SDK.Models;

namespace Norrotec.SDK.Models
{
	public class SamplingProduct: SamplingProductInfo
	{
        public SamplingProduct()
		{
		}
	}
}
