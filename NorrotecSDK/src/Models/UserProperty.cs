/*
 * Concrete user property type that adds nothing to UserPropertyInfo.
 */
#pragma warning disable 1591


namespace Norrotec.SDK.Models
{
	public class UserProperty : UserPropertyInfo
	{
		public UserProperty() : base() { }
		
		

		
	}
}
