/*
 * Base for user properties that carries the array of selectable choices.
 */
#pragma warning disable 1591


namespace Norrotec.SDK.Models
{
	public class UserPropertyBase : SDKModel
	{
		public UserPropertyChoice[] choices { get; set; }

		public UserPropertyBase() : base() { }
		
	}
}
