/*
 * Wraps the loginhistories REST resource with get, update and delete by login history Guid, create
 * by POST, and a paged listing per user. Each method builds a new RestRequestEx, fills its path
 * and parameters, and returns the inherited Sdk.ExecuteAsync task unawaited, so completion and any
 * fault reach the caller directly.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RestSharp;
using RestSharp.Authenticators;
using RestSharp.Serialization.Json;
using Norrotec.SDK.Models;
using System;
using System.Threading.Tasks;

namespace Norrotec.SDK.Endpoints
{
    public class LoginHistoryEndpoint : EndpointBase
    {
        /// <summary>
        /// Passes the SDK object to EndpointBase; requests run through its Sdk member.
        /// </summary>
        public LoginHistoryEndpoint(NorrotecSDK api) : base(api)
        {
        }
	
        public Task<ItemResult<LoginHistoryInfo>> GetLoginHistoryAsync(Guid login_history_id)
        {
        	
            var request = new RestRequestEx(Method.GET);
            request.Resource = "loginhistories/{login_history_id}";
            request.AddUrlSegment("login_history_id", login_history_id.ToString());
			
            return Sdk.ExecuteAsync<ItemResult<LoginHistoryInfo>>(request);
        }
        
		
        public Task<ListResult<LoginHistoryInfo>> GetLoginHistoryByUserAsync(Guid user_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
        	
            var request = new RestRequestEx(Method.GET);
            request.Resource = "loginhistories/by_user/{user_id}";
            // The user Guid fills the by_user path. A call with only user_id still sends skip=0,
            // take=10, an empty order_by and descending false as query values.
            request.AddUrlSegment("user_id", user_id.ToString());
            request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
			
            return Sdk.ExecuteAsync<ListResult<LoginHistoryInfo>>(request);
        }
		

        public Task<ItemResult<LoginHistoryInfo>> CreateLoginHistoryAsync(LoginHistoryInfo loginhistory)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "loginhistories";
			
            // Serialized as the body of a POST to the collection path; no id is placed in the URL.
            request.AddJsonBody(loginhistory);			
			
            return Sdk.ExecuteAsync<ItemResult<LoginHistoryInfo>>(request);
        }

        public Task<ItemResult<LoginHistoryInfo>> UpdateLoginHistoryAsync(Guid login_history_id, LoginHistoryInfo loginhistory)
        {
            var request = new RestRequestEx(Method.PUT);
            request.Resource = "loginhistories/{login_history_id}";
            // The id in the URL and the body's contents are set separately and are not checked
            // against each other here.
            request.AddUrlSegment("login_history_id", login_history_id.ToString());
            request.AddJsonBody(loginhistory);			

            return Sdk.ExecuteAsync<ItemResult<LoginHistoryInfo>>(request);
        }

        public Task<ActionResult> DeleteLoginHistoryAsync(Guid login_history_id)
        {
        	
            var request = new RestRequestEx(Method.DELETE);
            request.Resource = "loginhistories/{login_history_id}";
            request.AddUrlSegment("login_history_id", login_history_id.ToString());
			
            return Sdk.ExecuteAsync<ActionResult>(request);
        }

    }
}
