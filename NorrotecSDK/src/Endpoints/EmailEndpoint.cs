/*
 * Wraps the emails REST resource with get, search, create, update and delete calls. Each builds a
 * RestRequestEx, fills the {email_id} placeholder, query values or a JSON body, and returns the
 * inherited Sdk.ExecuteAsync task typed to the expected result wrapper. Nothing is stored between
 * calls.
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
    public class EmailEndpoint : EndpointBase
    {
        public EmailEndpoint(NorrotecSDK api) : base(api)
        {
        }
	
        public Task<ItemResult<EmailInfo>> GetEmailAsync(Guid email_id)
        {
        	
            var request = new RestRequestEx(Method.GET);
            request.Resource = "emails/{email_id}";
            request.AddUrlSegment("email_id", email_id.ToString());
			
            return Sdk.ExecuteAsync<ItemResult<EmailInfo>>(request);
        }
        
		
		/// <summary>
		/// Searches the whole emails collection rather than records under one parent. The keyword
		/// joins the paging and sort values as query parameters, and all of them are sent even at
		/// their defaults.
		/// </summary>
		public Task<ListResult<EmailInfo>> Find(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false)
        {
        	
            var request = new RestRequestEx(Method.GET);
            request.Resource = "emails";
            request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
			request.AddParameter("keyword", keyword);
			
            return Sdk.ExecuteAsync<ListResult<EmailInfo>>(request);
        }
		

        public Task<ItemResult<EmailInfo>> CreateEmailAsync(EmailInfo email)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "emails";
			
            // No id goes in the path for create; whatever the EmailInfo object holds is serialized
            // as is into the JSON body.
            request.AddJsonBody(email);			
			
            return Sdk.ExecuteAsync<ItemResult<EmailInfo>>(request);
        }

        public Task<ItemResult<EmailInfo>> UpdateEmailAsync(Guid email_id, EmailInfo email)
        {
            var request = new RestRequestEx(Method.PUT);
            request.Resource = "emails/{email_id}";
            // The id in the path and the body are set separately; they are not checked against
            // each other here.
            request.AddUrlSegment("email_id", email_id.ToString());
            request.AddJsonBody(email);			

            return Sdk.ExecuteAsync<ItemResult<EmailInfo>>(request);
        }

        public Task<ActionResult> DeleteEmailAsync(Guid email_id)
        {
        	
            var request = new RestRequestEx(Method.DELETE);
            request.Resource = "emails/{email_id}";
            request.AddUrlSegment("email_id", email_id.ToString());
			
            return Sdk.ExecuteAsync<ActionResult>(request);
        }

    }
}
