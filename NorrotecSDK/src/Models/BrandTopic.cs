/*
 * BrandTopic adds nothing to BrandTopicInfo and only gives it a second name.
 */
using RestSharp;

namespace Norrotec.SDK.Models
{
	public class BrandTopic : BrandTopicInfo
	{
		public BrandTopic()
		{
		}
	}

}
