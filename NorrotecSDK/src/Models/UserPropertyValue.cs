/*
 * Concrete property value type with no members beyond UserPropertyValueInfo.
 */
#pragma warning disable 1591


namespace Norrotec.SDK.Models
{
	public class UserPropertyValue : UserPropertyValueInfo
	{
		public UserPropertyValue() : base() { }
		
		

		
	}
}
