/*
 * Lists gifts through one paged GET on the gifts resource that sends skip, take and keyword as
 * query values; unlike the sibling endpoints it offers no ordering options and no single-item
 * calls.
 */
using System.Threading.Tasks;
using RestSharp;
using Norrotec.SDK.Models;

namespace Norrotec.SDK.Endpoints
{
	public class GiftEndpoint : EndpointBase
	{
		public GiftEndpoint(NorrotecSDK api) : base(api)
		{
		}

		/// <summary>
		/// Returns a list of [Gifts](#gift)
		/// </summary>
		public Task<ListResult<Gift>> Find(int skip = 0, int take = 10, string keyword = "")
		{
			var apiRequest = new RestRequestEx(Method.GET);
			apiRequest.Resource = "gifts";
			apiRequest.AddParameter("skip", skip);
			apiRequest.AddParameter("take", take);
			apiRequest.AddParameter("keyword", keyword);

			return Sdk.ExecuteAsync<ListResult<Gift>>(apiRequest);
		}
	}
}
