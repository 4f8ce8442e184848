/*
 * Sends create, read, update and delete requests for interactions under one brand's
 * interactions/v2 route. Each call builds a new request, fills the path placeholders, attaches the
 * InteractionInfo as JSON where there is one, and returns the Task from Sdk.ExecuteAsync. Get,
 * create and update yield ItemResult<InteractionInfo>, while delete yields a plain ActionResult.
 * Nothing is cached between calls.
 */
using Norrotec.SDK.Models;
using Norrotec.SDK.Models.Requests;
using System;
using System.Threading.Tasks;

namespace Norrotec.SDK.Endpoints
{
    public class InteractionEndpoint : EndpointBase
    {
        public InteractionEndpoint(NorrotecSDK api) : base(api)
        {

        }

        public Task<ItemResult<InteractionInfo>> GetInteractionAsync(Guid brand_id, Guid interaction_id)
        {
            var request = new RestRequestEx(RestSharp.Method.GET);
            request.Resource = "interactions/v2/{brand_id}/{interaction_id}";
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddUrlSegment("interaction_id", interaction_id.ToString());

            return Sdk.ExecuteAsync<ItemResult<InteractionInfo>>(request);
        }

        /// <summary>
        /// Only the brand goes in the path; the body carries the rest of the new interaction.
        /// </summary>
        public Task<ItemResult<InteractionInfo>> CreateInteractionAsync(Guid brand_id, InteractionInfo interaction)
        {
            var request = new RestRequestEx(RestSharp.Method.POST);
            request.Resource = "interactions/v2/{brand_id}";
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddJsonBody(interaction);

            return Sdk.ExecuteAsync<ItemResult<InteractionInfo>>(request);
        }

        public Task<ItemResult<InteractionInfo>> UpdateInteractionAsync(Guid brand_id, Guid interaction_id, InteractionInfo interaction)
        {
            var request = new RestRequestEx(RestSharp.Method.PUT);
            request.Resource = "interactions/v2/{brand_id}/{interaction_id}";
            // Segment order does not matter, because each AddUrlSegment fills the placeholder of
            // the same name. Adding interaction_id before brand_id gives the same path.
            request.AddUrlSegment("interaction_id", interaction_id.ToString());
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddJsonBody(interaction);

            return Sdk.ExecuteAsync<ItemResult<InteractionInfo>>(request);
        }

        public Task<ActionResult> DeleteInteractionAsync(Guid brand_id, Guid interaction_id)
        {
            var request = new RestRequestEx(RestSharp.Method.DELETE);
            request.Resource = "interactions/v2/{brand_id}/{interaction_id}";
            request.AddUrlSegment("interaction_id", interaction_id.ToString());
            request.AddUrlSegment("brand_id", brand_id.ToString());

            return Sdk.ExecuteAsync<ActionResult>(request);
        }
    }
}
