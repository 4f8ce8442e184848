/*
 * Wraps the blacklistedips resource in fetch, create, replace and delete calls for one entry at a
 * time. Each builds a RestRequestEx, substitutes the {blacklisted_ip_id} placeholder or attaches a
 * JSON body, and returns the Sdk.ExecuteAsync task unawaited; there is no listing call here.
 */
using Newtonsoft.Json;
using RestSharp;
using Norrotec.SDK.Extensions;
using Norrotec.SDK.Models;
using System;
using System.Threading.Tasks;

namespace Norrotec.SDK.Endpoints
{	
	public class BlacklistedIPEndpoint : EndpointBase
	{
	    /// <summary>
	    /// Hands the SDK instance to the base class, which every method relies on through Sdk.
	    /// </summary>
	    public BlacklistedIPEndpoint(NorrotecSDK api) : base(api)
	    {}
	/// <summary>
	/// Gets BlacklistedIP 
	/// </summary>
	/// <param name="blacklisted_ip_id"> </param>
	/// <returns></returns>
    public Task<ItemResult<BlacklistedIPInfo>> GetBlacklistedIPAsync(Guid blacklisted_ip_id)
    {
		var request = new RestRequestEx(Method.GET)
		{
				Resource = "blacklistedips/{blacklisted_ip_id}",

			};
  			 // The Guid is rendered in its default hyphenated form before it fills the path.
  			 request.AddUrlSegment("blacklisted_ip_id", blacklisted_ip_id.ToString()); 
 return Sdk.ExecuteAsync<ItemResult<BlacklistedIPInfo>>(request);
}

	/// <summary>
	/// Creates BlacklistedIP 
	/// </summary>
	/// <param name="blacklistedip"> </param>
	/// <returns></returns>
    public Task<ItemResult<BlacklistedIPInfo>> CreateBlacklistedIPAsync(BlacklistedIPInfo blacklistedip)
    {
		var request = new RestRequestEx(Method.POST)
		{
				Resource = "blacklistedips",

			};
  			// Create sends only the JSON body to the collection path, with no id segment.
  			request.AddJsonBody(blacklistedip); 
 return Sdk.ExecuteAsync<ItemResult<BlacklistedIPInfo>>(request);
}

	/// <summary>
	/// Updates BlacklistedIP 
	/// </summary>
	/// <param name="blacklisted_ip_id"> </param>
	/// <returns></returns>
    public Task<ItemResult<BlacklistedIPInfo>> UpdateBlacklistedIPAsync(Guid blacklisted_ip_id,BlacklistedIPInfo blacklistedip)
    {
		var request = new RestRequestEx(Method.PUT)
		{
				Resource = "blacklistedips/{blacklisted_ip_id}",

			};
  			 // The path id and the body are both sent; they are not compared with each other
  			 // before the request.
  			 request.AddUrlSegment("blacklisted_ip_id", blacklisted_ip_id.ToString()); request.AddJsonBody(blacklistedip); 
 return Sdk.ExecuteAsync<ItemResult<BlacklistedIPInfo>>(request);
}

	/// <summary>
	/// Deletes BlacklistedIP 
	/// </summary>
	/// <param name="blacklisted_ip_id"> </param>
	/// <returns></returns>
    public Task<ActionResult> DeleteBlacklistedIPAsync(Guid blacklisted_ip_id)
    {
		var request = new RestRequestEx(Method.DELETE)
		{
				Resource = "blacklistedips/{blacklisted_ip_id}",

			};
  			 request.AddUrlSegment("blacklisted_ip_id", blacklisted_ip_id.ToString()); 
 return Sdk.ExecuteAsync<ActionResult>(request);
}

	}
}
