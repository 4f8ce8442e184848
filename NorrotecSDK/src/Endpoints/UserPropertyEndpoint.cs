/*
 * Client calls for user property definitions: get one, keyword search with paging, create, update,
 * change priority and delete. Each method creates a RestRequestEx, sets the route, substitutes the
 * id placeholder and adds query values or a JSON body, then returns the task from Sdk.ExecuteAsync
 * for the caller to await. The routes and method shapes match the choice endpoint, with
 * userproperties in place of userpropertychoices.
 */
using RestSharp;
using System;
using System.Threading.Tasks;
using Norrotec.SDK.Models;
namespace Norrotec.SDK.Endpoints
{
public class UserPropertyEndpoint : EndpointBase
{
public UserPropertyEndpoint(NorrotecSDK api) : base(api) {}
public Task<ItemResult<UserPropertyInfo>> GetUserPropertyAsync(Guid user_property_id)
{
var request = new RestRequestEx(Method.GET);
request.Resource = "userproperties/{user_property_id}";
request.AddUrlSegment("user_property_id", user_property_id.ToString());
return Sdk.ExecuteAsync<ItemResult<UserPropertyInfo>>(request);
}
/// <summary>
/// Find takes no filter id, only keyword plus the paging and ordering values, and all of them are
/// sent as query parameters on this GET.
/// </summary>
public Task<ListResult<UserPropertyInfo>> Find(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false)
{
var request = new RestRequestEx(Method.GET);
request.Resource = "userproperties";
request.AddParameter("skip", skip);
request.AddParameter("take", take);
request.AddParameter("order_by", order_by);
request.AddParameter("descending", descending);
request.AddParameter("keyword", keyword);
return Sdk.ExecuteAsync<ListResult<UserPropertyInfo>>(request);
}
public Task<ItemResult<UserPropertyInfo>> CreateUserPropertyAsync(UserPropertyInfo userproperty)
{
var request = new RestRequestEx(Method.POST);
request.Resource = "userproperties";
request.AddJsonBody(userproperty);
return Sdk.ExecuteAsync<ItemResult<UserPropertyInfo>>(request);
}
/// <summary>
/// PUT carries the id in the path and the whole object as JSON in the body. They are set
/// separately, and nothing here compares them.
/// </summary>
public Task<ItemResult<UserPropertyInfo>> UpdateUserPropertyAsync(Guid user_property_id, UserPropertyInfo userproperty)
{
var request = new RestRequestEx(Method.PUT);
request.Resource = "userproperties/{user_property_id}";
request.AddUrlSegment("user_property_id", user_property_id.ToString());
request.AddJsonBody(userproperty);
return Sdk.ExecuteAsync<ItemResult<UserPropertyInfo>>(request);
}
/// <summary>
/// This is a POST with the priority in the path and no body. For example, priority 5 yields
/// userproperties/{id}/update_priority/5, and only an ActionResult comes back.
/// </summary>
public Task<ActionResult> UpdateUserPropertyPriorityAsync(Guid user_property_id, int priority)
{
var request = new RestRequestEx(Method.POST);
request.Resource = "userproperties/{user_property_id}/update_priority/{priority}";
request.AddUrlSegment("user_property_id", user_property_id.ToString());
request.AddUrlSegment("priority", priority.ToString());
return Sdk.ExecuteAsync<ActionResult>(request);
}
public Task<ActionResult> DeleteUserPropertyAsync(Guid user_property_id)
{
var request = new RestRequestEx(Method.DELETE);
request.Resource = "userproperties/{user_property_id}";
request.AddUrlSegment("user_property_id", user_property_id.ToString());
return Sdk.ExecuteAsync<ActionResult>(request);
}
}
}
