using Newtonsoft.Json;
using RestSharp;
using Norrotec.SDK.Extensions;
using Norrotec.SDK.Models;
using System;
using System.Threading.Tasks;

namespace Norrotec.SDK.Endpoints
{	
	/// <summary>
	/// Client for the announcements resource. Each method builds one request and returns the task
	/// from Sdk.ExecuteAsync without awaiting it.
	/// </summary>
	public class AnnouncementEndpoint : EndpointBase
	{
	/// <summary>
	/// Search 
	/// </summary>
	/// <param name="skip"> (optional, default to 0)</param>
	/// <param name="take"> (optional, default to 10)</param>
	/// <param name="order_by"> (optional, default to )</param>
	/// <param name="descending"> (optional, default to false)</param>
	/// <returns></returns>
    public Task<ListResult<Announcement, UserSlim, InteractionResultDetail>> Find(int skip = 0, int take = 10, string keyword= "", string order_by = "",  bool descending = false)
    {
		var request = new RestRequestEx(Method.GET)
		{
				Resource = "announcements",

			};
  			// All five query values are added on every call, even at their defaults. Find here is
  			// typed with UserSlim and InteractionResultDetail as well as Announcement.
  			request.AddParameter("skip", skip); 			request.AddParameter("take", take); 			request.AddParameter("order_by", order_by); 			request.AddParameter("descending", descending); 			request.AddParameter("keyword", keyword); 
 return Sdk.ExecuteAsync<ListResult<Announcement, UserSlim, InteractionResultDetail>>(request);
}
	    public AnnouncementEndpoint(NorrotecSDK api) : base(api)
	    {}
	/// <summary>
	/// Gets Announcement 
	/// </summary>
	/// <param name="announcement_id"> </param>
	/// <returns></returns>
    public Task<ItemResult<AnnouncementInfo>> GetAnnouncementAsync(Guid announcement_id)
    {
		var request = new RestRequestEx(Method.GET)
		{
				Resource = "announcements/{announcement_id}",

			};
  			 // The segment name must match the {announcement_id} placeholder in Resource, or the
  			 // id is not substituted into the path.
  			 request.AddUrlSegment("announcement_id", announcement_id.ToString()); 
 return Sdk.ExecuteAsync<ItemResult<AnnouncementInfo>>(request);
}

	/// <summary>
	/// Creates Announcement 
	/// </summary>
	/// <param name="announcement"> </param>
	/// <returns></returns>
    public Task<ItemResult<AnnouncementInfo>> CreateAnnouncementAsync(AnnouncementInfo announcement)
    {
		var request = new RestRequestEx(Method.POST)
		{
				Resource = "announcements",

			};
  			request.AddJsonBody(announcement); 
 return Sdk.ExecuteAsync<ItemResult<AnnouncementInfo>>(request);
}

	/// <summary>
	/// Updates Announcement 
	/// </summary>
	/// <param name="announcement_id"> </param>
	/// <returns></returns>
    public Task<ItemResult<AnnouncementInfo>> UpdateAnnouncementAsync(Guid announcement_id,AnnouncementInfo announcement)
    {
		var request = new RestRequestEx(Method.PUT)
		{
				Resource = "announcements/{announcement_id}",

			};
  			 // The id goes in the path and the record goes in the JSON body, both on this one PUT
  			 // request.
  			 request.AddUrlSegment("announcement_id", announcement_id.ToString()); request.AddJsonBody(announcement); 
 return Sdk.ExecuteAsync<ItemResult<AnnouncementInfo>>(request);
}

	/// <summary>
	/// Deletes Announcement 
	/// </summary>
	/// <param name="announcement_id"> </param>
	/// <returns></returns>
    public Task<ActionResult> DeleteAnnouncementAsync(Guid announcement_id)
    {
		var request = new RestRequestEx(Method.DELETE)
		{
				Resource = "announcements/{announcement_id}",

			};
  			 request.AddUrlSegment("announcement_id", announcement_id.ToString()); 
 // Delete returns only an ActionResult, not the removed record.
 return Sdk.ExecuteAsync<ActionResult>(request);
}

	}
}
