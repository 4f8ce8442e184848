/*
 * Wraps the assettranscripts resource, where every call is scoped by a brand id placed first in
 * the path. Get, update and delete address one transcript under
 * assettranscripts/v2/{brand_id}/{asset_transcript_id}, and Find lists under
 * assettranscripts/v2/{brand_id} with paging, a keyword and an optional asset filter.
 * SearchTranscript queries inside one transcript under a path without the v2 segment. Each method
 * returns the Sdk.ExecuteAsync task unawaited.
 */
using Newtonsoft.Json;
using RestSharp;
using Norrotec.SDK.Extensions;
using Norrotec.SDK.Models;
using System;
using System.Threading.Tasks;

namespace Norrotec.SDK.Endpoints
{	
	public class AssetTranscriptEndpoint : EndpointBase
	{
        /// <summary>
        /// Searches AssetTranscript 
        /// </summary>
        /// <param name="brand_id"> </param>
        /// <param name="asset_transcript_id"> </param>
        /// <returns></returns>
        public Task<ListResult<SearchResult>> SearchTranscript(Guid brand_id, Guid asset_transcript_id, int skip = 0, int take = 10000, string order_by = "", bool descending = false, string keyword = "")
        {
            // This path lacks the v2 segment the other methods use, and the result is typed
            // ListResult<SearchResult> rather than transcript records.
            var request = new RestRequestEx(Method.GET)
            {
                Resource = "assettranscripts/search_transcript/{brand_id}/{asset_transcript_id}",

            };
            request.AddUrlSegment("brand_id", brand_id.ToString()); request.AddUrlSegment("asset_transcript_id", asset_transcript_id.ToString());
            // take defaults to 10000 here against 10 in Find, so a call left at its defaults sends
            // take=10000.
            request.AddParameter("skip", skip); request.AddParameter("take", take);
            // keyword is added even when left at its empty default.
            request.AddParameter("order_by", order_by); request.AddParameter("descending", descending); request.AddParameter("keyword", keyword); return Sdk.ExecuteAsync<ListResult<SearchResult>>(request);
        }
	    /// <summary>
	    /// Hands the SDK instance to the base class; every method in this class executes through
	    /// the inherited Sdk.
	    /// </summary>
	    public AssetTranscriptEndpoint(NorrotecSDK api) : base(api)
	    {}
	/// <summary>
	/// Gets AssetTranscript 
	/// </summary>
	/// <param name="brand_id"> </param>
	/// <param name="asset_transcript_id"> </param>
	/// <returns></returns>
    public Task<ItemResult<AssetTranscriptInfo>> GetAssetTranscriptAsync(Guid brand_id,Guid asset_transcript_id)
    {
		var request = new RestRequestEx(Method.GET)
		{
				Resource = "assettranscripts/v2/{brand_id}/{asset_transcript_id}",

			};
  			 // Both segments must be filled, brand first and then transcript id, with names
  			 // matching the placeholders in Resource.
  			 request.AddUrlSegment("brand_id", brand_id.ToString()); request.AddUrlSegment("asset_transcript_id", asset_transcript_id.ToString()); 
 return Sdk.ExecuteAsync<ItemResult<AssetTranscriptInfo>>(request);
}

	/// <summary>
	/// Search 
	/// </summary>
	/// <param name="skip"> (optional, default to 0)</param>
	/// <param name="take"> (optional, default to 10)</param>
	/// <param name="order_by"> (optional, default to )</param>
	/// <param name="descending"> (optional, default to false)</param>
	/// <param name="brand_id"> </param>
	/// <returns></returns>
    public Task<ListResult<AssetTranscriptInfo>> Find(Guid brand_id, int skip = 0, int take = 10, string keyword= "", string order_by = "",  bool descending = false,  Guid? asset_id = null)
    {
		var request = new RestRequestEx(Method.GET)
		{
				Resource = "assettranscripts/v2/{brand_id}",

			};
  			 // asset_id is passed to AddParameter as given, so a null filter is handed on as null
  			 // rather than left out here.
  			 request.AddUrlSegment("brand_id", brand_id.ToString()); 			request.AddParameter("skip", skip); 			request.AddParameter("take", take); 			request.AddParameter("order_by", order_by); 			request.AddParameter("descending", descending); 			request.AddParameter("keyword", keyword); 			request.AddParameter("asset_id", asset_id); 
 return Sdk.ExecuteAsync<ListResult<AssetTranscriptInfo>>(request);
}

	/// <summary>
	/// Creates AssetTranscript 
	/// </summary>
	/// <param name="assettranscript"> </param>
	/// <returns></returns>
    public Task<ItemResult<AssetTranscriptInfo>> CreateAssetTranscriptAsync(Guid brand_id, AssetTranscriptInfo assettranscript)
    {
		var request = new RestRequestEx(Method.POST)
		{
				Resource = "assettranscripts/v2/{brand_id}",

			};
  			 // The brand id travels in the path and the transcript in the JSON body; this POST
  			 // needs both.
  			 request.AddUrlSegment("brand_id", brand_id.ToString()); 
  			request.AddJsonBody(assettranscript); 
 return Sdk.ExecuteAsync<ItemResult<AssetTranscriptInfo>>(request);
}

	/// <summary>
	/// Updates AssetTranscript 
	/// </summary>
	/// <param name="brand_id"> </param>
	/// <param name="asset_transcript_id"> </param>
	/// <returns></returns>
    public Task<ItemResult<AssetTranscriptInfo>> UpdateAssetTranscriptAsync(Guid brand_id,Guid asset_transcript_id,AssetTranscriptInfo assettranscript)
    {
		var request = new RestRequestEx(Method.PUT)
		{
				Resource = "assettranscripts/v2/{brand_id}/{asset_transcript_id}",

			};
  			 // Replaces the transcript at the brand and transcript path with the body; the ids
  			 // inside the body are not compared with the path values here.
  			 request.AddUrlSegment("brand_id", brand_id.ToString()); request.AddUrlSegment("asset_transcript_id", asset_transcript_id.ToString()); request.AddJsonBody(assettranscript); 
 return Sdk.ExecuteAsync<ItemResult<AssetTranscriptInfo>>(request);
}

	/// <summary>
	/// Deletes AssetTranscript 
	/// </summary>
	/// <param name="brand_id"> </param>
	/// <param name="asset_transcript_id"> </param>
	/// <returns></returns>
    public Task<ActionResult> DeleteAssetTranscriptAsync(Guid brand_id,Guid asset_transcript_id)
    {
		var request = new RestRequestEx(Method.DELETE)
		{
				Resource = "assettranscripts/v2/{brand_id}/{asset_transcript_id}",

			};
  			 // The result is an ActionResult with no transcript payload.
  			 request.AddUrlSegment("brand_id", brand_id.ToString()); request.AddUrlSegment("asset_transcript_id", asset_transcript_id.ToString()); 
 return Sdk.ExecuteAsync<ActionResult>(request);
}

	}
}
