/*
 * Client calls for user profiles: three PUT variants that write a profile through different routes
 * and body shapes, a GET keyed by both user and profile id, a delete, and a long run of paged
 * lookups that each filter profiles by one related id such as ethnicity, region or industry. Every
 * call builds a new RestRequestEx, substitutes path placeholders, adds query values or a JSON
 * body, and returns the task from Sdk.ExecuteAsync without awaiting it. The lookups share one
 * shape and differ only in the route word and placeholder name. To add a filter, copy one lookup
 * and change both together.
 */
using RestSharp;
using System;
using System.Threading.Tasks;
using Norrotec.SDK.Models;
using System.Collections.Generic;
namespace Norrotec.SDK.Endpoints
{
public class UserProfileEndpoint : EndpointBase
{
/// <summary>
/// Sends the same UserProfileInfo body as UpdateUserProfileAsync but to the /admin sub-route. The
/// expected response is the single-argument ItemResult, not the one that also carries a list of
/// UserOperationOfferSlim.
/// </summary>
public Task<ItemResult<UserProfileInfo>> UpdateAdminAsync(Guid user_profile_id, UserProfileInfo userprofile)
{
var request = new RestRequestEx(Method.PUT);
request.Resource = "userprofiles/{user_profile_id}/admin";
request.AddUrlSegment("user_profile_id", user_profile_id.ToString());
request.AddJsonBody(userprofile);
return Sdk.ExecuteAsync<ItemResult<UserProfileInfo>>(request);
}
/// <summary>
/// This is the only call here whose result type takes a second type argument, so its response is
/// deserialized as ItemResult&lt;UserProfileInfo, List&lt;UserOperationOfferSlim&gt;&gt;. Callers
/// and any change to this route must work with that two-part shape.
/// </summary>
public Task<ItemResult<UserProfileInfo, List<UserOperationOfferSlim>>> UpdateUserProfileAsync(Guid user_profile_id, UserProfileInfo userprofile)
{
var request = new RestRequestEx(Method.PUT);
request.Resource = "userprofiles/{user_profile_id}";
request.AddUrlSegment("user_profile_id", user_profile_id.ToString());
request.AddJsonBody(userprofile);
return Sdk.ExecuteAsync<ItemResult<UserProfileInfo, List<UserOperationOfferSlim>>>(request);
}
/// <summary>
/// Sends the smaller UserProfile_Simple shape to the simple_update route but still expects a full
/// UserProfileInfo back, so the request and response types differ here.
/// </summary>
public Task<ItemResult<UserProfileInfo>> SimpleUpdateAsync(Guid user_profile_id, UserProfile_Simple userprofile_simple)
{
var request = new RestRequestEx(Method.PUT);
request.Resource = "userprofiles/simple_update/{user_profile_id}";
request.AddUrlSegment("user_profile_id", user_profile_id.ToString());
request.AddJsonBody(userprofile_simple);
return Sdk.ExecuteAsync<ItemResult<UserProfileInfo>>(request);
}
/// <summary>
/// Passes the SDK instance to EndpointBase. Sdk, which every method here uses to send its request,
/// is not declared in this class and is reached through that base.
/// </summary>
public UserProfileEndpoint(NorrotecSDK api) : base(api) {}
public Task<ItemResult<UserProfileInfo>> GetUserProfileAsync(Guid user_id, Guid user_profile_id)
{
var request = new RestRequestEx(Method.GET);
// Both ids sit in the path with the user first. The segments below are added in the opposite
// order, which works because AddUrlSegment matches placeholders by name, not by position.
request.Resource = "userprofiles/{user_id}/{user_profile_id}";
request.AddUrlSegment("user_profile_id", user_profile_id.ToString());
request.AddUrlSegment("user_id", user_id.ToString());
return Sdk.ExecuteAsync<ItemResult<UserProfileInfo>>(request);
}
/// <summary>
/// This is the paged pattern shared by every by_* method below. The filter id goes into the path,
/// and skip, take, order_by and descending go into the query string of this GET. For example, a
/// user_id with skip 30 and take 10 requests userprofiles/by_user/{guid} carrying skip=30 and
/// take=10.
/// </summary>
public Task<ListResult<UserProfileInfo>> GetUserProfileByUserAsync(Guid user_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
{
var request = new RestRequestEx(Method.GET);
request.Resource = "userprofiles/by_user/{user_id}";
request.AddUrlSegment("user_id", user_id.ToString());
request.AddParameter("skip", skip);
request.AddParameter("take", take);
request.AddParameter("order_by", order_by);
request.AddParameter("descending", descending);
return Sdk.ExecuteAsync<ListResult<UserProfileInfo>>(request);
}
/// <summary>
/// Identical in shape to the by_user lookup apart from route and placeholder. A change to the
/// paging parameters has to be repeated in each of these lookups to keep them consistent.
/// </summary>
public Task<ListResult<UserProfileInfo>> GetUserProfileByEthnicityAsync(Guid ethnicity_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
{
var request = new RestRequestEx(Method.GET);
request.Resource = "userprofiles/by_ethnicity/{ethnicity_id}";
request.AddUrlSegment("ethnicity_id", ethnicity_id.ToString());
request.AddParameter("skip", skip);
request.AddParameter("take", take);
request.AddParameter("order_by", order_by);
request.AddParameter("descending", descending);
return Sdk.ExecuteAsync<ListResult<UserProfileInfo>>(request);
}
/// <summary>
/// The route word by_ethnicitycultural has no underscore but the placeholder ethnicity_cultural_id
/// does. Only the placeholder has to match the AddUrlSegment name; the route word must match the
/// server path.
/// </summary>
public Task<ListResult<UserProfileInfo>> GetUserProfileByEthnicityCulturalAsync(Guid ethnicity_cultural_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
{
var request = new RestRequestEx(Method.GET);
request.Resource = "userprofiles/by_ethnicitycultural/{ethnicity_cultural_id}";
request.AddUrlSegment("ethnicity_cultural_id", ethnicity_cultural_id.ToString());
request.AddParameter("skip", skip);
request.AddParameter("take", take);
request.AddParameter("order_by", order_by);
request.AddParameter("descending", descending);
return Sdk.ExecuteAsync<ListResult<UserProfileInfo>>(request);
}
public Task<ListResult<UserProfileInfo>> GetUserProfileByRegionAsync(Guid region_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
{
var request = new RestRequestEx(Method.GET);
request.Resource = "userprofiles/by_region/{region_id}";
request.AddUrlSegment("region_id", region_id.ToString());
request.AddParameter("skip", skip);
request.AddParameter("take", take);
request.AddParameter("order_by", order_by);
request.AddParameter("descending", descending);
return Sdk.ExecuteAsync<ListResult<UserProfileInfo>>(request);
}
public Task<ListResult<UserProfileInfo>> GetUserProfileByRelationshipAsync(Guid relationship_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
{
var request = new RestRequestEx(Method.GET);
request.Resource = "userprofiles/by_relationship/{relationship_id}";
request.AddUrlSegment("relationship_id", relationship_id.ToString());
request.AddParameter("skip", skip);
request.AddParameter("take", take);
request.AddParameter("order_by", order_by);
request.AddParameter("descending", descending);
return Sdk.ExecuteAsync<ListResult<UserProfileInfo>>(request);
}
public Task<ListResult<UserProfileInfo>> GetUserProfileByEducationAsync(Guid education_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
{
var request = new RestRequestEx(Method.GET);
request.Resource = "userprofiles/by_education/{education_id}";
request.AddUrlSegment("education_id", education_id.ToString());
request.AddParameter("skip", skip);
request.AddParameter("take", take);
request.AddParameter("order_by", order_by);
request.AddParameter("descending", descending);
return Sdk.ExecuteAsync<ListResult<UserProfileInfo>>(request);
}
public Task<ListResult<UserProfileInfo>> GetUserProfileByParentingAsync(Guid parenting_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
{
var request = new RestRequestEx(Method.GET);
request.Resource = "userprofiles/by_parenting/{parenting_id}";
request.AddUrlSegment("parenting_id", parenting_id.ToString());
request.AddParameter("skip", skip);
request.AddParameter("take", take);
request.AddParameter("order_by", order_by);
request.AddParameter("descending", descending);
return Sdk.ExecuteAsync<ListResult<UserProfileInfo>>(request);
}
public Task<ListResult<UserProfileInfo>> GetUserProfileByHouseholdAsync(Guid household_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
{
var request = new RestRequestEx(Method.GET);
request.Resource = "userprofiles/by_household/{household_id}";
request.AddUrlSegment("household_id", household_id.ToString());
request.AddParameter("skip", skip);
request.AddParameter("take", take);
request.AddParameter("order_by", order_by);
request.AddParameter("descending", descending);
return Sdk.ExecuteAsync<ListResult<UserProfileInfo>>(request);
}
public Task<ListResult<UserProfileInfo>> GetUserProfileByIncomeLevelAsync(Guid income_level_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
{
var request = new RestRequestEx(Method.GET);
request.Resource = "userprofiles/by_incomelevel/{income_level_id}";
request.AddUrlSegment("income_level_id", income_level_id.ToString());
request.AddParameter("skip", skip);
request.AddParameter("take", take);
request.AddParameter("order_by", order_by);
request.AddParameter("descending", descending);
return Sdk.ExecuteAsync<ListResult<UserProfileInfo>>(request);
}
public Task<ListResult<UserProfileInfo>> GetUserProfileByBlogStatusAsync(Guid blog_status_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
{
var request = new RestRequestEx(Method.GET);
request.Resource = "userprofiles/by_blogstatus/{blog_status_id}";
request.AddUrlSegment("blog_status_id", blog_status_id.ToString());
request.AddParameter("skip", skip);
request.AddParameter("take", take);
request.AddParameter("order_by", order_by);
request.AddParameter("descending", descending);
return Sdk.ExecuteAsync<ListResult<UserProfileInfo>>(request);
}
public Task<ListResult<UserProfileInfo>> GetUserProfileByEmploymentAsync(Guid employment_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
{
var request = new RestRequestEx(Method.GET);
request.Resource = "userprofiles/by_employment/{employment_id}";
request.AddUrlSegment("employment_id", employment_id.ToString());
request.AddParameter("skip", skip);
request.AddParameter("take", take);
request.AddParameter("order_by", order_by);
request.AddParameter("descending", descending);
return Sdk.ExecuteAsync<ListResult<UserProfileInfo>>(request);
}
/// <summary>
/// The placeholder is state_id, not a name built from shippingstate. AddUrlSegment below uses the
/// same short name, and that is what makes the substitution work.
/// </summary>
public Task<ListResult<UserProfileInfo>> GetUserProfileByShippingStateAsync(Guid state_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
{
var request = new RestRequestEx(Method.GET);
request.Resource = "userprofiles/by_shippingstate/{state_id}";
request.AddUrlSegment("state_id", state_id.ToString());
request.AddParameter("skip", skip);
request.AddParameter("take", take);
request.AddParameter("order_by", order_by);
request.AddParameter("descending", descending);
return Sdk.ExecuteAsync<ListResult<UserProfileInfo>>(request);
}
public Task<ListResult<UserProfileInfo>> GetUserProfileByIndustryAsync(Guid industry_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
{
var request = new RestRequestEx(Method.GET);
request.Resource = "userprofiles/by_industry/{industry_id}";
request.AddUrlSegment("industry_id", industry_id.ToString());
request.AddParameter("skip", skip);
request.AddParameter("take", take);
request.AddParameter("order_by", order_by);
request.AddParameter("descending", descending);
return Sdk.ExecuteAsync<ListResult<UserProfileInfo>>(request);
}
/// <summary>
/// This uses its own route and placeholder, separate from the industry lookup above. Because both
/// ids are plain Guids, passing an industry id here instead of a title id still compiles.
/// </summary>
public Task<ListResult<UserProfileInfo>> GetUserProfileByIndustryTitleAsync(Guid industry_title_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
{
var request = new RestRequestEx(Method.GET);
request.Resource = "userprofiles/by_industrytitle/{industry_title_id}";
request.AddUrlSegment("industry_title_id", industry_title_id.ToString());
request.AddParameter("skip", skip);
request.AddParameter("take", take);
request.AddParameter("order_by", order_by);
request.AddParameter("descending", descending);
return Sdk.ExecuteAsync<ListResult<UserProfileInfo>>(request);
}
/// <summary>
/// The DELETE needs only the profile id in the path, unlike GetUserProfileAsync, which also needs
/// the user id. The result is a plain ActionResult with no item.
/// </summary>
public Task<ActionResult> DeleteUserProfileAsync(Guid user_profile_id)
{
var request = new RestRequestEx(Method.DELETE);
request.Resource = "userprofiles/{user_profile_id}";
request.AddUrlSegment("user_profile_id", user_profile_id.ToString());
return Sdk.ExecuteAsync<ActionResult>(request);
}
}
}
