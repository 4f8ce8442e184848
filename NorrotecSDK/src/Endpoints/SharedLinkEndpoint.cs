using Norrotec.SDK.Models;
using System;
using System.Threading.Tasks;
using RestSharp;
using Norrotec.SDK.Models.Requests;

namespace Norrotec.SDK.Endpoints
{
    /// <summary>
    /// Client for shared link routes. Most calls sit under sharedlinks/v2 with a brand id, except
    /// the validate calls.
    /// </summary>
    public class SharedLinkEndpoint : EndpointBase
    {
            /// <summary>
            /// Creates a shared link for a shared_link_preview.
            /// This is created to simulate the user clicking on the share mission button.
            /// </summary>
            public Task<ItemResult<SharedLink>> CreateForSharedLinkPreviewPublicAsync(Guid brand_id, Guid shared_link_id)
            {
                var request = new RestRequestEx(RestSharp.Method.POST);
                request.Resource = "sharedlinks/v2/{brand_id}/preview/{shared_link_id}/public";
                request.AddUrlSegment("brand_id", brand_id.ToString());
                request.AddUrlSegment("shared_link_id", shared_link_id.ToString());
                return Sdk.ExecuteAsync<ItemResult<SharedLink>>(request);
            }

            /// <summary>
            /// Creates a shared link for a mission_preview.
            /// This is created to simulate the user clicking on the share mission button.
            /// </summary>
            public Task<ItemResult<SharedLink>> CreateForMissionPreviewPublicAsync(Guid brand_id, Guid mission_id)
            {
                var request = new RestRequestEx(RestSharp.Method.POST);
                request.Resource = "sharedlinks/v2/{brand_id}/mission/{mission_id}/public";
                request.AddUrlSegment("brand_id", brand_id.ToString());
                request.AddUrlSegment("mission_id", mission_id.ToString());
                return Sdk.ExecuteAsync<ItemResult<SharedLink>>(request);
            }

            /// <summary>
            /// Creates a shared link for a mission_preview. 
            /// This is created to simulate the user clicking on the share mission button.
            /// </summary>
            public Task<ItemResult<SharedLink>> CreateForMissionPreviewAdhocAsync(Guid brand_id, Guid mission_id)
            {
                var request = new RestRequestEx(RestSharp.Method.POST);
                request.Resource = "sharedlinks/v2/{brand_id}/mission/{mission_id}/adhoc";
                request.AddUrlSegment("brand_id", brand_id.ToString());
                request.AddUrlSegment("mission_id", mission_id.ToString());
                return Sdk.ExecuteAsync<ItemResult<SharedLink>>(request);
            }

            /// <summary>
            /// Disables the given shared link
            /// </summary>
            /// <param name="shared_link_id">This is the unique identifier for the shared link.</param>
            public  Task<ActionResult> DisableAsync(Guid brand_id, Guid shared_link_id)
            {
                var request = new RestRequestEx(RestSharp.Method.PUT);
                request.Resource = "sharedlinks/v2/{brand_id}/{shared_link_id}/disable";
                request.AddUrlSegment("brand_id", brand_id.ToString());
                request.AddUrlSegment("shared_link_id", shared_link_id.ToString());
                return Sdk.ExecuteAsync<ActionResult>(request);
            }

            /// <summary>
            /// Validates a link described by the input object sent as a JSON body. This route takes
            /// no brand id in the path.
            /// </summary>
            public Task<ItemResult<SharedLink>> ValidateSharedLinkUrlAsync(SharedLinkInput input)
            {
                var request = new RestRequestEx(RestSharp.Method.POST);
                request.Resource = "sharedlinks/v2/validate";
                request.AddJsonBody(input);
                return Sdk.ExecuteAsync<ItemResult<SharedLink>>(request);
            }


            /// <summary>
            /// Older route without v2 or a brand id, built with a plain RestRequest. The POST sends
            /// no body, only the id in the path.
            /// </summary>
            public Task<ItemResult<SharedLink>> ValidateSharedLink_Compat(Guid shared_link_id)
            {
                var request = new RestRequest(RestSharp.Method.POST);
                request.Resource = "sharedlinks/{shared_link_id}/validate";
                request.AddUrlSegment("shared_link_id", shared_link_id.ToString());
                return Sdk.ExecuteAsync<ItemResult<SharedLink>>(request);
            }


        public SharedLinkEndpoint(NorrotecSDK api) : base(api) { }

        /// <summary>
        /// Get information about a shared mission based on its shared link
        /// </summary>
        public Task<ItemResult<SDK.Models.SharedLinkInfo>> GetSharedLinkAsync(Guid brand_id, Guid shared_link_id)
        {
            var request = new RestRequestEx(RestSharp.Method.GET);
            request.Resource = "sharedlinks/v2/{brand_id}/{shared_link_id}";
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddUrlSegment("shared_link_id", shared_link_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<SDK.Models.SharedLinkInfo>>(request);
        }
    }
}
