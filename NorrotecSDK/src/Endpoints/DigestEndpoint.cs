using RestSharp;
using Norrotec.SDK.Utility.Extensions;
using Norrotec.SDK.Models;
using Norrotec.SDK.Models.Requests;
using System;
using System.Threading.Tasks;

namespace Norrotec.SDK.Endpoints
{
    /// <summary>
    /// Class to expose DigestEndpoint specific API calls
    /// </summary>
	public class DigestEndpoint: EndpointBase
	{
		/// <summary>
		/// API call GetDigest
		/// </summary>
		/// <param name="digest_id">The ID of this digest</param>
		public Task<ItemResult<DigestInfo>> GetDigestAsync(Guid digest_id)
		{
			// Guid.ToString() gives the 36 character hyphenated form, which is what the path
			// segment receives.
			var request=new RestRequestEx() {Resource="digests/{digest_id}"};
			request.AddUrlSegment("digest_id", digest_id.ToString());
			return Sdk.ExecuteAsync<ItemResult<DigestInfo>>(request);
		}

		/// <summary>
		/// API call Find
		/// </summary>
		/// <param name="skip">The generic skip take modifiers for segmenting your query</param>
		/// <param name="take">The generic skip take modifiers for segmenting your query</param>
		/// <param name="keyword">The generic free text keyword mixin</param>
		/// <param name="order_by">The generic ordering</param>
		/// <param name="descending">The generic ordering</param>
		public Task<ListResult<DigestInfo>> Find(Int32 skip=0,Int32 take=10,String keyword="", String order_by= "", Boolean descending= false)
		{
			// Find has no Async suffix, unlike the other methods in this class, but it still
			// returns a Task.
			var request=new RestRequestEx() {Resource="digests"};
			// All five query parameters are always sent, even when empty; keyword and order_by
			// default to empty strings, not null.
			request.AddParameter("skip", skip); request.AddParameter("take", take); request.AddParameter("order_by", order_by); request.AddParameter("descending", descending); request.AddParameter("keyword", keyword);
			return Sdk.ExecuteAsync<ListResult<DigestInfo>>(request);
		}

		/// <summary>
		/// API call CreateDigest
		/// </summary>
		/// <param name="digest"></param>
		public Task<ItemResult<DigestInfo>> CreateDigestAsync(DigestInfo digest)
		{
			// Create sends the whole DigestInfo as the body; fields the server sets itself can be
			// left unset.
			var request=new RestRequestEx() {Resource="digests",Method=RestSharp.Method.POST};
			request.AddJsonBody(digest);
			return Sdk.ExecuteAsync<ItemResult<DigestInfo>>(request);
		}

		/// <summary>
		/// API call UpdateDigest
		/// </summary>
		/// <param name="digest_id">The ID of this digest</param>
		/// <param name="digest"></param>
		public Task<ItemResult<DigestInfo>> UpdateDigestAsync(Guid digest_id, DigestInfo digest)
		{
			// Update uses PUT with the id in the path, so the id in the path, not any id inside
			// the body, picks the record.
			var request=new RestRequestEx() {Resource="digests/{digest_id}",Method=RestSharp.Method.PUT};
			request.AddUrlSegment("digest_id", digest_id.ToString()); request.AddJsonBody(digest);
			return Sdk.ExecuteAsync<ItemResult<DigestInfo>>(request);
		}

		/// <summary>
		/// API call DeleteDigest
		/// </summary>
		/// <param name="digest_id">The ID of this digest</param>
		public Task<ActionResult> DeleteDigestAsync(Guid digest_id)
		{
			// Delete sends no body and returns only an ActionResult.
			var request=new RestRequestEx() {Resource="digests/{digest_id}",Method=RestSharp.Method.DELETE};
			request.AddUrlSegment("digest_id", digest_id.ToString());
			return Sdk.ExecuteAsync<ActionResult>(request);
		}

        /// <summary>
        /// Initializes a new instance of the <see cref="DigestEndpoint"/> class
        /// </summary>
        /// <param name="api"></param>
        public DigestEndpoint(NorrotecSDK api) : base (api)
		{
		}
	}
}
