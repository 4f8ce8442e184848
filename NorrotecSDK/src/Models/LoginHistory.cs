/*
 * Concrete login history model that adds nothing to LoginHistoryInfo.
 */
namespace Norrotec.SDK.Models
{
	using Norrotec;
	using Norrotec.SDK;
	
	public class LoginHistory : Norrotec.SDK.Models.LoginHistoryInfo
	{
		public LoginHistory() : base()
		{
		}
		
		
	}
}
