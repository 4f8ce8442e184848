/*
 * Wraps the apiaudits resource in four calls: fetch, create, replace and delete one record. Each
 * method builds a RestRequestEx, fills the {api_audit_id} placeholder or attaches a JSON body, and
 * returns the task from Sdk.ExecuteAsync without awaiting it, so the caller decides when to await.
 */
using Newtonsoft.Json;
using RestSharp;
using Norrotec.SDK.Extensions;
using Norrotec.SDK.Models;
using System;
using System.Threading.Tasks;

namespace Norrotec.SDK.Endpoints
{	
	public class ApiAuditEndpoint : EndpointBase
	{
	    /// <summary>
	    /// Passes the SDK instance to the base class; Sdk, which every method here executes
	    /// through, is not declared in this class and comes from the base.
	    /// </summary>
	    public ApiAuditEndpoint(NorrotecSDK api) : base(api)
	    {}
	/// <summary>
	/// Gets ApiAudit 
	/// </summary>
	/// <param name="api_audit_id"> </param>
	/// <returns></returns>
    public Task<ItemResult<ApiAuditInfo>> GetApiAuditAsync(Guid api_audit_id)
    {
		var request = new RestRequestEx(Method.GET)
		{
				Resource = "apiaudits/{api_audit_id}",

			};
  			 request.AddUrlSegment("api_audit_id", api_audit_id.ToString()); 
 return Sdk.ExecuteAsync<ItemResult<ApiAuditInfo>>(request);
}

	/// <summary>
	/// Creates ApiAudit 
	/// </summary>
	/// <param name="apiaudit"> </param>
	/// <returns></returns>
    public Task<ItemResult<ApiAuditInfo>> CreateApiAuditAsync(ApiAuditInfo apiaudit)
    {
		var request = new RestRequestEx(Method.POST)
		{
				Resource = "apiaudits",

			};
  			request.AddJsonBody(apiaudit); 
 return Sdk.ExecuteAsync<ItemResult<ApiAuditInfo>>(request);
}

	/// <summary>
	/// Updates ApiAudit 
	/// </summary>
	/// <param name="api_audit_id"> </param>
	/// <returns></returns>
    public Task<ItemResult<ApiAuditInfo>> UpdateApiAuditAsync(Guid api_audit_id,ApiAuditInfo apiaudit)
    {
		var request = new RestRequestEx(Method.PUT)
		{
				Resource = "apiaudits/{api_audit_id}",

			};
  			 // The id goes in the path and the full record in the JSON body; this PUT needs both.
  			 request.AddUrlSegment("api_audit_id", api_audit_id.ToString()); request.AddJsonBody(apiaudit); 
 return Sdk.ExecuteAsync<ItemResult<ApiAuditInfo>>(request);
}

	/// <summary>
	/// Deletes ApiAudit 
	/// </summary>
	/// <param name="api_audit_id"> </param>
	/// <returns></returns>
    public Task<ActionResult> DeleteApiAuditAsync(Guid api_audit_id)
    {
		var request = new RestRequestEx(Method.DELETE)
		{
				Resource = "apiaudits/{api_audit_id}",

			};
  			 // Guid.ToString() gives the hyphenated 36-character form, so the path becomes
  			 // apiaudits/ followed by that id.
  			 request.AddUrlSegment("api_audit_id", api_audit_id.ToString()); 
 return Sdk.ExecuteAsync<ActionResult>(request);
}

	}
}
