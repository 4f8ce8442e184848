/*
 * Wraps the usersettings REST resource in typed asynchronous calls: fetch one setting by id,
 * search with Find, list a user's settings, and create, replace or delete a setting. Every method
 * builds a new RestRequestEx, fills path segments, query parameters or a JSON body, and returns
 * the task from the inherited Sdk's ExecuteAsync without awaiting it. Find filters the whole
 * collection through optional parameters, while GetUserSettingByUserAsync puts a required user id
 * in the path.
 */
namespace Norrotec.SDK.Endpoints
{
    using RestSharp;
    using Norrotec.SDK.Models;
    using System;
    using System.Threading.Tasks;
    
    public class UserSettingEndpoint : EndpointBase
    {
        
        /// <summary>
        /// Passes api to EndpointBase; the methods reach the shared executor only through the
        /// inherited Sdk member.
        /// </summary>
        public UserSettingEndpoint(NorrotecSDK api) : 
                base(api)
        {
        }
        
        /// <summary>
        /// Get. License required: [User Target]
        /// </summary>
        public Task<ItemResult<UserSettingInfo>> GetUserSettingAsync(System.Guid user_setting_id)
        {
            RestRequestEx request = new RestRequestEx(Method.GET);
            request.Resource = "usersettings/{user_setting_id}";
            // The placeholder name in Resource and the segment name must be identical for the id
            // to be substituted.
            request.AddUrlSegment("user_setting_id", user_setting_id.ToString());
            return this.Sdk.ExecuteAsync<ItemResult<UserSettingInfo>>(request);
        }
        
        /// <summary>
        /// Find. License required: [User Target]
        /// </summary>
        public Task<ListResult<UserSettingInfo>> Find(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false, System.Nullable<Guid> user_id = null)
        {
            RestRequestEx request = new RestRequestEx(Method.GET);
            // Find targets the bare collection and narrows it with parameters instead of a path
            // id.
            request.Resource = "usersettings";
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            // keyword defaults to an empty string and is always added; it comes after the ordering
            // parameters, but each parameter is named, so the call order does not change what is
            // sent.
            request.AddParameter("keyword", keyword);
            // user_id is a nullable Guid that defaults to null and is passed as the raw value, not
            // through ToString(), so it goes out as a parameter rather than a path segment.
            request.AddParameter("user_id", user_id);
            return this.Sdk.ExecuteAsync<ListResult<UserSettingInfo>>(request);
        }
        
        /// <summary>
        /// Returns rows for the given userId in descending order by updateDate. License required: [User Target]
        /// </summary>
        public Task<ListResult<UserSettingInfo>> GetUserSettingByUserAsync(System.Guid user_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            RestRequestEx request = new RestRequestEx(Method.GET);
            request.Resource = "usersettings/by_user/{user_id}";
            // Here the user id is required and forms part of the path, so the same filter is
            // reached by route rather than by query value.
            request.AddUrlSegment("user_id", user_id.ToString());
            // Same skip, take, order_by and descending set as Find, without keyword.
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            return this.Sdk.ExecuteAsync<ListResult<UserSettingInfo>>(request);
        }
        
        /// <summary>
        /// Create. License required: [User Target]
        /// </summary>
        public Task<ItemResult<UserSettingInfo>> CreateUserSettingAsync(UserSettingInfo usersetting)
        {
            RestRequestEx request = new RestRequestEx(Method.POST);
            request.Resource = "usersettings";
            // The setting is serialized whole as the JSON body of the POST.
            request.AddJsonBody(usersetting);
            return this.Sdk.ExecuteAsync<ItemResult<UserSettingInfo>>(request);
        }
        
        /// <summary>
        /// Replace. License required: [User Target]
        /// </summary>
        public Task<ItemResult<UserSettingInfo>> UpdateUserSettingAsync(System.Guid user_setting_id, UserSettingInfo usersetting)
        {
            RestRequestEx request = new RestRequestEx(Method.PUT);
            request.Resource = "usersettings/{user_setting_id}";
            request.AddUrlSegment("user_setting_id", user_setting_id.ToString());
            // The id comes from the path, and the body replaces the stored setting as a whole.
            request.AddJsonBody(usersetting);
            return this.Sdk.ExecuteAsync<ItemResult<UserSettingInfo>>(request);
        }
        
        /// <summary>
        /// Delete. License required: [User Target]
        /// </summary>
        public Task<ActionResult> DeleteUserSettingAsync(System.Guid user_setting_id)
        {
            RestRequestEx request = new RestRequestEx(Method.DELETE);
            request.Resource = "usersettings/{user_setting_id}";
            request.AddUrlSegment("user_setting_id", user_setting_id.ToString());
            // A DELETE has no body; only the path id identifies the setting.
            return this.Sdk.ExecuteAsync<ActionResult>(request);
        }
    }
}
