/*
 * Concrete legal opt-out model that adds nothing to LegalOptOutInfo.
 */
namespace Norrotec.SDK.Models
{
	using Norrotec;
	using Norrotec.SDK;
	
	public class LegalOptOut : Norrotec.SDK.Models.LegalOptOutInfo
	{
		public LegalOptOut() : base()
		{
		}
		
		
	}
}
