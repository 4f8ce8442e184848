/*
 * Wraps the user-presence REST resource in five asynchronous calls: fetch one by id, list by user
 * with paging, create, update and delete. Each method builds a fresh RestRequestEx, fills the
 * route template and any query values or JSON body, and hands it to Sdk.ExecuteAsync. The task is
 * returned without being awaited, so the caller decides when to await it.
 */
using RestSharp;
using System;
using System.Threading.Tasks;
using Norrotec.SDK.Models;
namespace Norrotec.SDK.Endpoints
{
public class UserPresenceEndpoint : EndpointBase
{
public UserPresenceEndpoint(NorrotecSDK api) : base(api) {}
public Task<ItemResult<UserPresenceInfo>> GetUserPresenceAsync(Guid user_presence_id)
{
var request = new RestRequestEx(Method.GET);
request.Resource = "userpresences/{user_presence_id}";
// AddUrlSegment replaces the {user_presence_id} placeholder by name with the Guid's default
// hyphenated text, so the name here must match the one in Resource exactly.
request.AddUrlSegment("user_presence_id", user_presence_id.ToString());
return Sdk.ExecuteAsync<ItemResult<UserPresenceInfo>>(request);
}
public Task<ListResult<UserPresenceInfo>> GetUserPresenceByUserAsync(Guid user_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
{
var request = new RestRequestEx(Method.GET);
request.Resource = "userpresences/by_user/{user_id}";
request.AddUrlSegment("user_id", user_id.ToString());
// On a GET these values go into the query string, so skip 20 and take 10 are sent as skip=20 and
// take=10 beside order_by and descending.
request.AddParameter("skip", skip);
request.AddParameter("take", take);
request.AddParameter("order_by", order_by);
request.AddParameter("descending", descending);
return Sdk.ExecuteAsync<ListResult<UserPresenceInfo>>(request);
}
public Task<ItemResult<UserPresenceInfo>> CreateUserPresenceAsync(UserPresenceInfo userpresence)
{
var request = new RestRequestEx(Method.POST);
request.Resource = "userpresences";
request.AddJsonBody(userpresence);
return Sdk.ExecuteAsync<ItemResult<UserPresenceInfo>>(request);
}
public Task<ItemResult<UserPresenceInfo>> UpdateUserPresenceAsync(Guid user_presence_id, UserPresenceInfo userpresence)
{
// The id travels in the path and the object travels as JSON in the body. The two are set
// independently, and nothing here checks that they agree.
var request = new RestRequestEx(Method.PUT);
request.Resource = "userpresences/{user_presence_id}";
request.AddUrlSegment("user_presence_id", user_presence_id.ToString());
request.AddJsonBody(userpresence);
return Sdk.ExecuteAsync<ItemResult<UserPresenceInfo>>(request);
}
public Task<ActionResult> DeleteUserPresenceAsync(Guid user_presence_id)
{
var request = new RestRequestEx(Method.DELETE);
request.Resource = "userpresences/{user_presence_id}";
request.AddUrlSegment("user_presence_id", user_presence_id.ToString());
return Sdk.ExecuteAsync<ActionResult>(request);
}
}
}
