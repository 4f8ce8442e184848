/*
 * Wraps the usersettingtemplates REST resource in typed asynchronous calls: get by id, Find with
 * paging, keyword and ordering, create, replace and delete. Each method builds a new
 * RestRequestEx, fills a path segment, query parameters or a JSON body, and returns the inherited
 * Sdk's ExecuteAsync task typed to ItemResult, ListResult or ActionResult. Unlike the settings
 * endpoint, Find has no user filter and there is no per-user listing.
 */
namespace Norrotec.SDK.Endpoints
{
    using RestSharp;
    using Norrotec.SDK.Models;
    using System;
    using System.Threading.Tasks;
    
    public class UserSettingTemplateEndpoint : EndpointBase
    {
        
        /// <summary>
        /// The api instance is handed to EndpointBase, which the methods use through Sdk.
        /// </summary>
        public UserSettingTemplateEndpoint(NorrotecSDK api) : 
                base(api)
        {
        }
        
        /// <summary>
        /// Get
        /// </summary>
        public Task<ItemResult<UserSettingTemplateInfo>> GetUserSettingTemplateAsync(System.Guid user_setting_template_id)
        {
            RestRequestEx request = new RestRequestEx(Method.GET);
            request.Resource = "usersettingtemplates/{user_setting_template_id}";
            // The Guid goes into the {user_setting_template_id} placeholder; a mismatched segment
            // name would leave the placeholder unreplaced.
            request.AddUrlSegment("user_setting_template_id", user_setting_template_id.ToString());
            return this.Sdk.ExecuteAsync<ItemResult<UserSettingTemplateInfo>>(request);
        }
        
        /// <summary>
        /// Find
        /// </summary>
        public Task<ListResult<UserSettingTemplateInfo>> Find(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false)
        {
            RestRequestEx request = new RestRequestEx(Method.GET);
            request.Resource = "usersettingtemplates";
            // With the defaults this sends skip=0, take=10, an empty order_by, descending=false
            // and an empty keyword; nothing here validates the values.
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            return this.Sdk.ExecuteAsync<ListResult<UserSettingTemplateInfo>>(request);
        }
        
        /// <summary>
        /// Create
        /// </summary>
        public Task<ItemResult<UserSettingTemplateInfo>> CreateUserSettingTemplateAsync(UserSettingTemplateInfo usersettingtemplate)
        {
            RestRequestEx request = new RestRequestEx(Method.POST);
            request.Resource = "usersettingtemplates";
            // The template model is sent as the JSON body, with no id in the path.
            request.AddJsonBody(usersettingtemplate);
            return this.Sdk.ExecuteAsync<ItemResult<UserSettingTemplateInfo>>(request);
        }
        
        /// <summary>
        /// Replace
        /// </summary>
        public Task<ItemResult<UserSettingTemplateInfo>> UpdateUserSettingTemplateAsync(System.Guid user_setting_template_id, UserSettingTemplateInfo usersettingtemplate)
        {
            RestRequestEx request = new RestRequestEx(Method.PUT);
            request.Resource = "usersettingtemplates/{user_setting_template_id}";
            // The path id selects the template and the body holds the full replacement.
            request.AddUrlSegment("user_setting_template_id", user_setting_template_id.ToString());
            request.AddJsonBody(usersettingtemplate);
            return this.Sdk.ExecuteAsync<ItemResult<UserSettingTemplateInfo>>(request);
        }
        
        /// <summary>
        /// Delete
        /// </summary>
        public Task<ActionResult> DeleteUserSettingTemplateAsync(System.Guid user_setting_template_id)
        {
            RestRequestEx request = new RestRequestEx(Method.DELETE);
            request.Resource = "usersettingtemplates/{user_setting_template_id}";
            // The delete is typed to ActionResult, so no template comes back to the caller.
            request.AddUrlSegment("user_setting_template_id", user_setting_template_id.ToString());
            return this.Sdk.ExecuteAsync<ActionResult>(request);
        }
    }
}
