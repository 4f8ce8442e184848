/*
 * BrandUser adds nothing to BrandUserInfo and only gives it a second name.
 */
using RestSharp;

namespace Norrotec.SDK.Models
{
	public class BrandUser : BrandUserInfo
	{
		public BrandUser()
		{
		}
	}

}
