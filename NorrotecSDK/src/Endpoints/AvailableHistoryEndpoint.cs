/*
 * Wraps the availablehistories REST resource. Each method builds a fresh RestRequestEx with an
 * HTTP verb and a path. It fills the {available_history_id} or {user_id} placeholder from a Guid
 * and adds query values or a JSON body. It then returns the task from the inherited
 * Sdk.ExecuteAsync, typed to ItemResult, ListResult or ActionResult. No state is kept between
 * calls, and the task is returned without await, so completion and faults reach the caller
 * directly.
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
    public class AvailableHistoryEndpoint : EndpointBase
    {
        /// <summary>
        /// Passes the SDK object to EndpointBase; every request built below runs through the
        /// inherited Sdk member.
        /// </summary>
        public AvailableHistoryEndpoint(NorrotecSDK api) : base(api)
        {
        }
	
        public Task<ItemResult<AvailableHistoryInfo>> GetAvailableHistoryAsync(Guid available_history_id)
        {
        	
            var request = new RestRequestEx(Method.GET);
            request.Resource = "availablehistories/{available_history_id}";
            // AddUrlSegment replaces {available_history_id} in Resource with the Guid's default
            // hyphenated text, so the name given here must match the placeholder exactly.
            request.AddUrlSegment("available_history_id", available_history_id.ToString());
			
            return Sdk.ExecuteAsync<ItemResult<AvailableHistoryInfo>>(request);
        }
        
		
        public Task<ListResult<AvailableHistoryInfo>> GetAvailableHistoryByUserAsync(Guid user_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
        	
            var request = new RestRequestEx(Method.GET);
            request.Resource = "availablehistories/by_user/{user_id}";
            request.AddUrlSegment("user_id", user_id.ToString());
            // Paging and sort values go in as GET parameters, which RestSharp puts in the query
            // string. Defaults are sent too: a call with only user_id still carries skip=0,
            // take=10, an empty order_by and descending false.
            request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
			
            return Sdk.ExecuteAsync<ListResult<AvailableHistoryInfo>>(request);
        }
		

        public Task<ItemResult<AvailableHistoryInfo>> CreateAvailableHistoryAsync(AvailableHistoryInfo availablehistory)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "availablehistories";
			
            request.AddJsonBody(availablehistory);			
			
            return Sdk.ExecuteAsync<ItemResult<AvailableHistoryInfo>>(request);
        }

        public Task<ItemResult<AvailableHistoryInfo>> UpdateAvailableHistoryAsync(Guid available_history_id, AvailableHistoryInfo availablehistory)
        {
            var request = new RestRequestEx(Method.PUT);
            request.Resource = "availablehistories/{available_history_id}";
            request.AddUrlSegment("available_history_id", available_history_id.ToString());
            request.AddJsonBody(availablehistory);			

            return Sdk.ExecuteAsync<ItemResult<AvailableHistoryInfo>>(request);
        }

        public Task<ActionResult> DeleteAvailableHistoryAsync(Guid available_history_id)
        {
        	
            var request = new RestRequestEx(Method.DELETE);
            request.Resource = "availablehistories/{available_history_id}";
            request.AddUrlSegment("available_history_id", available_history_id.ToString());
			
            return Sdk.ExecuteAsync<ActionResult>(request);
        }

    }
}
