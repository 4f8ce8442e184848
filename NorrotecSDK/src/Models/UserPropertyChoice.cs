/*
 * Concrete choice type with no members beyond UserPropertyChoiceInfo.
 */
#pragma warning disable 1591


namespace Norrotec.SDK.Models
{
	public class UserPropertyChoice : UserPropertyChoiceInfo
	{
		public UserPropertyChoice() : base() { }
		
		

		
	}
}
