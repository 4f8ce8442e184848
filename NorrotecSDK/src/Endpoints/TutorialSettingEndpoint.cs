/*
 * Client for the tutorialsettings resource: get, create, replace and delete a setting by id, a
 * keyword search, and a paged list by parent tutorial. Every call builds a new request and returns
 * the unawaited task from Sdk.ExecuteAsync. A tutorial can be used as a filter in two ways: as the
 * optional tutorial_id parameter on Find, or as a required path segment on
 * GetTutorialSettingByTutorialAsync.
 */
using System;
using System.Threading.Tasks;
using RestSharp;
using Norrotec.SDK.Models;

namespace Norrotec.SDK.Endpoints
{
    public class TutorialSettingEndpoint : EndpointBase
    {
        /// <summary>
        /// Only forwards the SDK instance to EndpointBase.
        /// </summary>
        public TutorialSettingEndpoint(NorrotecSDK api) : base(api) { }

        /// <summary>
        /// Gets a specified TutorialSetting
        /// </summary>
        public Task<ItemResult<TutorialSettingInfo>> GetTutorialSettingAsync(Guid tutorial_setting_id)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "tutorialsettings/{tutorial_setting_id}";
            // The placeholder {tutorial_setting_id} is replaced by the Guid's hyphenated string
            // form.
            request.AddUrlSegment("tutorial_setting_id", tutorial_setting_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<TutorialSettingInfo>>(request);
        }

        /// <summary>
        /// Query all TutorialSettings
        /// </summary>
        public Task<ListResult<TutorialSettingInfo>> Find(int skip = 0,int take = 10,string keyword = "",string order_by = "",bool descending = false,Guid? tutorial_id = null)
        {
            RestRequestEx request = new RestRequestEx(Method.GET);
            
            request.Resource = "tutorialsettings";
            // skip 0 and take 10 ask for the first ten settings. For example, skip 10 asks for the
            // next ten.
            request.AddParameter("skip",skip);
            request.AddParameter("take",take);
            request.AddParameter("order_by",order_by);
            request.AddParameter("descending",descending);
            request.AddParameter("keyword",keyword);
            // tutorial_id is added even when null, so a call without a tutorial still hands a null
            // value to AddParameter.
            request.AddParameter("tutorial_id",tutorial_id);
            return Sdk.ExecuteAsync<ListResult<TutorialSettingInfo>>(request);
        }

        /// <summary>
        /// Query all TutorialSettings by Tutorial
        /// </summary>
        public Task<ListResult<TutorialSettingInfo>> GetTutorialSettingByTutorialAsync(Guid tutorial_id,int skip = 0,int take = 10,string order_by = "",bool descending = false)
        {
            RestRequestEx request = new RestRequestEx(Method.GET);
            
            // Here the tutorial id is required and goes into the path, unlike Find's optional
            // parameter.
            request.Resource = "tutorialsettings/by_tutorial/{tutorial_id}";
            request.AddUrlSegment("tutorial_id", tutorial_id.ToString());
            request.AddParameter("skip",skip);
            request.AddParameter("take",take);
            request.AddParameter("order_by",order_by);
            // Sorting parameters are added unconditionally, with descending false by default.
            request.AddParameter("descending",descending);
            return Sdk.ExecuteAsync<ListResult<TutorialSettingInfo>>(request);
        }


        /// <summary>
        /// Create a new TutorialSetting.
        /// </summary>
        public Task<ItemResult<TutorialSettingInfo>> CreateTutorialSettingAsync(TutorialSettingInfo tutorialsetting)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "tutorialsettings";
            // The full TutorialSettingInfo is sent as the JSON body.
            request.AddJsonBody(tutorialsetting);
            return Sdk.ExecuteAsync<ItemResult<TutorialSettingInfo>>(request);
        }

        /// <summary>
        /// Update TutorialSetting.
        /// </summary>
        public Task<ItemResult<TutorialSettingInfo>> UpdateTutorialSettingAsync(Guid tutorial_setting_id, TutorialSettingInfo tutorialsetting)
        {
            var request = new RestRequestEx(Method.PUT);
            request.Resource = "tutorialsettings/{tutorial_setting_id}";
            // The path id selects the setting to replace, and the body supplies its new values.
            request.AddUrlSegment("tutorial_setting_id",tutorial_setting_id.ToString());
            request.AddJsonBody(tutorialsetting);
            return Sdk.ExecuteAsync<ItemResult<TutorialSettingInfo>>(request);
        }

        /// <summary>
        /// Delete TutorialSetting.
        /// </summary>
        public Task<ActionResult> DeleteTutorialSettingAsync(Guid tutorial_setting_id)
        {
            var request = new RestRequestEx(Method.DELETE);
            request.Resource = "tutorialsettings/{tutorial_setting_id}";
            request.AddUrlSegment("tutorial_setting_id",tutorial_setting_id.ToString());
            // The result is an ActionResult, not an item.
            return Sdk.ExecuteAsync<ActionResult>(request);
        }

    }
}
