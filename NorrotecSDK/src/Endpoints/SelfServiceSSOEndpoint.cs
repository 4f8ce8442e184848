/*
 * Sends four HTTP calls for self-service single sign-on: checking whether a brand may request a
 * new ticket, generating a ticket, reading a brand's OAuth client flow details and updating one
 * flow. Each method builds a RestSharp request, fills the brand_id route segment where the route
 * has one, attaches a JSON body for POST and PUT, and returns the task from the shared
 * Sdk.ExecuteAsync without awaiting it.
 */
namespace Norrotec.SDK.Endpoints
{
    using RestSharp;
    using Norrotec.SDK.Models;
    using Norrotec.SDK.Models.Requests;
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;

    public class SelfServiceSSOEndpoint : EndpointBase
    {
        public SelfServiceSSOEndpoint(NorrotecSDK api) : base(api) { }

        /// <summary>
        /// Returns if the brand can request a new ticket.
        /// </summary>
        /// <param name="brand_id"></param>
        public Task<ItemResult<bool>> CanRequestNewTicket(Guid brand_id)
        {
            RestRequest request = new RestRequest()
            {
                Resource = "selfservicesso/{brand_id}/canrequest"
            };
            request.AddUrlSegment("brand_id", brand_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<bool>>(request);
        }

        /// <summary>
        /// Generate a new SSO Ticket for self service
        /// </summary>
        /// <param name="input"></param>
        public Task<ItemResult<string>> GenerateSelfServiceSSOTicket(SelfServiceSSORequest input)
        {
            RestRequest request = new RestRequest(Method.POST)
            {
                Resource = "selfservicesso/{brand_id}/generate"
            };
            // The route's brand_id is read from the request body object itself, so a null input
            // throws here before any call is made.
            request.AddUrlSegment("brand_id", input.brand_id.ToString());
            // The whole input, brand_id included, is also serialized as the JSON body, so the
            // brand appears in both the path and the payload.
            request.AddJsonBody(input);
            return Sdk.ExecuteAsync<ItemResult<string>>(request);
        }

        /// <summary>
        /// Gets the oauth client flow details
        /// </summary>
        /// <param name="brand_id"></param>
        public Task<ItemResult<List<OauthClientFlow>>> GetOauthClientFlowDetails(Guid brand_id)
        {
            RestRequest request = new RestRequest()
            {
                Resource = "selfservicesso/{brand_id}/details"
            };
            request.AddUrlSegment("brand_id", brand_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<List<OauthClientFlow>>>(request);
        }

        /// <summary>
        /// Updates the client config flow.
        /// </summary>
        /// <param name="input"></param>
        public Task<ItemResult<OauthClientFlow>> UpdateOauthClientFlow(OauthClientFlow input)
        {
            // This route has no brand or flow segment, so the flow to change is known only from
            // the fields of the JSON body.
            RestRequest request = new RestRequest(Method.PUT)
            {
                Resource = "selfservicesso/updateflow"
            };
            request.AddJsonBody(input);
            return Sdk.ExecuteAsync<ItemResult<OauthClientFlow>>(request);
        }
    }
}
