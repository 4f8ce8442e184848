/*
 * Client calls for the choices under a user property: get one, search, list by parent property,
 * create, update, change priority and delete. Each method builds a RestRequestEx, fills path
 * placeholders and query values or a JSON body, and returns the task from Sdk.ExecuteAsync
 * unawaited. A choice is tied to its property through user_property_id. That id is an optional
 * query value in Find and a required path segment in the by_userproperty listing.
 */
using RestSharp;
using System;
using System.Threading.Tasks;
using Norrotec.SDK.Models;
namespace Norrotec.SDK.Endpoints
{
public class UserPropertyChoiceEndpoint : EndpointBase
{
public UserPropertyChoiceEndpoint(NorrotecSDK api) : base(api) {}
public Task<ItemResult<UserPropertyChoiceInfo>> GetUserPropertyChoiceAsync(Guid user_property_choice_id)
{
var request = new RestRequestEx(Method.GET);
request.Resource = "userpropertychoices/{user_property_choice_id}";
request.AddUrlSegment("user_property_choice_id", user_property_choice_id.ToString());
return Sdk.ExecuteAsync<ItemResult<UserPropertyChoiceInfo>>(request);
}
/// <summary>
/// Find is the only method here with a nullable argument. user_property_id is passed to
/// AddParameter whether or not it has a value, together with keyword and the paging and ordering
/// values.
/// </summary>
public Task<ListResult<UserPropertyChoiceInfo>> Find(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false, Guid? user_property_id = null)
{
var request = new RestRequestEx(Method.GET);
request.Resource = "userpropertychoices";
request.AddParameter("skip", skip);
request.AddParameter("take", take);
request.AddParameter("order_by", order_by);
request.AddParameter("descending", descending);
request.AddParameter("keyword", keyword);
request.AddParameter("user_property_id", user_property_id);
return Sdk.ExecuteAsync<ListResult<UserPropertyChoiceInfo>>(request);
}
/// <summary>
/// Unlike Find, the property id is required here and goes into the path rather than the query, and
/// there is no keyword value.
/// </summary>
public Task<ListResult<UserPropertyChoiceInfo>> GetUserPropertyChoiceByUserPropertyAsync(Guid user_property_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
{
var request = new RestRequestEx(Method.GET);
request.Resource = "userpropertychoices/by_userproperty/{user_property_id}";
request.AddUrlSegment("user_property_id", user_property_id.ToString());
request.AddParameter("skip", skip);
request.AddParameter("take", take);
request.AddParameter("order_by", order_by);
request.AddParameter("descending", descending);
return Sdk.ExecuteAsync<ListResult<UserPropertyChoiceInfo>>(request);
}
public Task<ItemResult<UserPropertyChoiceInfo>> CreateUserPropertyChoiceAsync(UserPropertyChoiceInfo userpropertychoice)
{
var request = new RestRequestEx(Method.POST);
request.Resource = "userpropertychoices";
request.AddJsonBody(userpropertychoice);
return Sdk.ExecuteAsync<ItemResult<UserPropertyChoiceInfo>>(request);
}
public Task<ItemResult<UserPropertyChoiceInfo>> UpdateUserPropertyChoiceAsync(Guid user_property_choice_id, UserPropertyChoiceInfo userpropertychoice)
{
var request = new RestRequestEx(Method.PUT);
request.Resource = "userpropertychoices/{user_property_choice_id}";
request.AddUrlSegment("user_property_choice_id", user_property_choice_id.ToString());
request.AddJsonBody(userpropertychoice);
return Sdk.ExecuteAsync<ItemResult<UserPropertyChoiceInfo>>(request);
}
/// <summary>
/// Priority travels as a path segment on a POST with no body. For example, priority 3 gives
/// userpropertychoices/{id}/update_priority/3. The reply is a bare ActionResult rather than the
/// updated choice.
/// </summary>
public Task<ActionResult> UpdateUserPropertyChoicePriorityAsync(Guid user_property_choice_id, int priority)
{
var request = new RestRequestEx(Method.POST);
request.Resource = "userpropertychoices/{user_property_choice_id}/update_priority/{priority}";
request.AddUrlSegment("user_property_choice_id", user_property_choice_id.ToString());
request.AddUrlSegment("priority", priority.ToString());
return Sdk.ExecuteAsync<ActionResult>(request);
}
public Task<ActionResult> DeleteUserPropertyChoiceAsync(Guid user_property_choice_id)
{
// The DELETE sends only the choice id in the path and expects an ActionResult with no item back.
var request = new RestRequestEx(Method.DELETE);
request.Resource = "userpropertychoices/{user_property_choice_id}";
request.AddUrlSegment("user_property_choice_id", user_property_choice_id.ToString());
return Sdk.ExecuteAsync<ActionResult>(request);
}
}
}
