using Newtonsoft.Json;
using RestSharp;
using Norrotec.SDK.Extensions;
using Norrotec.SDK.Models;
using System;
using System.Threading.Tasks;

namespace Norrotec.SDK.Endpoints
{	
	/// <summary>
	/// Client for blog statuses. Every route here shares the blogstatuss prefix.
	/// </summary>
	public class BlogStatusEndpoint : EndpointBase
	{
	    public BlogStatusEndpoint(NorrotecSDK api) : base(api)
	    {}
	/// <summary>
	/// Gets BlogStatus 
	/// </summary>
	/// <param name="blog_status_id"> </param>
	/// <returns></returns>
    public Task<ItemResult<BlogStatusInfo>> GetBlogStatusAsync(Guid blog_status_id)
    {
		var request = new RestRequestEx(Method.GET)
		{
				Resource = "blogstatuss/{blog_status_id}",

			};
  			 request.AddUrlSegment("blog_status_id", blog_status_id.ToString()); 
 return Sdk.ExecuteAsync<ItemResult<BlogStatusInfo>>(request);
}

	/// <summary>
	/// Search 
	/// </summary>
	/// <param name="skip"> (optional, default to 0)</param>
	/// <param name="take"> (optional, default to 10)</param>
	/// <param name="order_by"> (optional, default to )</param>
	/// <param name="descending"> (optional, default to false)</param>
	/// <returns></returns>
    public Task<ListResult<BlogStatusInfo>> Find(int skip = 0, int take = 10, string keyword= "", string order_by = "",  bool descending = false)
    {
		var request = new RestRequestEx(Method.GET)
		{
				Resource = "blogstatuss",

			};
  			 // All five query values are added even at their defaults.
  			 request.AddParameter("skip", skip); 			request.AddParameter("take", take); 			request.AddParameter("order_by", order_by); 			request.AddParameter("descending", descending); 			request.AddParameter("keyword", keyword); 
 return Sdk.ExecuteAsync<ListResult<BlogStatusInfo>>(request);
}

	/// <summary>
	/// Creates BlogStatus 
	/// </summary>
	/// <param name="blogstatus"> </param>
	/// <returns></returns>
    public Task<ItemResult<BlogStatusInfo>> CreateBlogStatusAsync(BlogStatusInfo blogstatus)
    {
		var request = new RestRequestEx(Method.POST)
		{
				Resource = "blogstatuss",

			};
  			request.AddJsonBody(blogstatus); 
 return Sdk.ExecuteAsync<ItemResult<BlogStatusInfo>>(request);
}

	/// <summary>
	/// Updates BlogStatus 
	/// </summary>
	/// <param name="blog_status_id"> </param>
	/// <returns></returns>
    public Task<ItemResult<BlogStatusInfo>> UpdateBlogStatusAsync(Guid blog_status_id,BlogStatusInfo blogstatus)
    {
		var request = new RestRequestEx(Method.PUT)
		{
				Resource = "blogstatuss/{blog_status_id}",

			};
  			 request.AddUrlSegment("blog_status_id", blog_status_id.ToString()); request.AddJsonBody(blogstatus); 
 return Sdk.ExecuteAsync<ItemResult<BlogStatusInfo>>(request);
}

	/// <summary>
	/// Updates BlogStatus 
	/// </summary>
	/// <param name="blog_status_id"> </param>
	/// <param name="priority"> </param>
	/// <returns></returns>
    public Task<ActionResult> UpdateBlogStatusPriorityAsync(Guid blog_status_id,int priority)
    {
		// The priority change is a POST with both values in the path and no body. It returns an
		// ActionResult, not the updated status.
		var request = new RestRequestEx(Method.POST)
		{
				Resource = "blogstatuss/{blog_status_id}/update_priority/{priority}",

			};
  			 // The priority is written with int.ToString(), so priority 5 gives the path
  			 // blogstatuss/{id}/update_priority/5.
  			 request.AddUrlSegment("blog_status_id", blog_status_id.ToString()); request.AddUrlSegment("priority", priority.ToString()); 
 return Sdk.ExecuteAsync<ActionResult>(request);
}

	/// <summary>
	/// Deletes BlogStatus 
	/// </summary>
	/// <param name="blog_status_id"> </param>
	/// <returns></returns>
    public Task<ActionResult> DeleteBlogStatusAsync(Guid blog_status_id)
    {
		var request = new RestRequestEx(Method.DELETE)
		{
				Resource = "blogstatuss/{blog_status_id}",

			};
  			 request.AddUrlSegment("blog_status_id", blog_status_id.ToString()); 
 // Delete returns only an ActionResult.
 return Sdk.ExecuteAsync<ActionResult>(request);
}

	}
}
