/*
 * Talks to the max-diff lease service: it lists active missions, requests a permutation lease, and
 * reads back the permutation already assigned to a user. The acquire and lookup calls address the
 * same brand/mission/permutation-set path and differ only by verb and inputs. Each call returns
 * the unawaited Sdk.ExecuteAsync task.
 */
using RestSharp;
using Norrotec.SDK.Models;
using Norrotec.SDK.Models.Requests;
using Norrotec.SDK.Models.Responses;
using System;
using System.Threading.Tasks;

namespace Norrotec.SDK.Endpoints
{
    public class MaxDiffLeaseEndpoint : EndpointBase
    {
        public MaxDiffLeaseEndpoint(NorrotecSDK api) : base(api)
        {

        }

        /// <summary>
        /// A bare GET with no parameters; the whole result comes back in one
        /// ActiveMaxDiffMissionsResponse.
        /// </summary>
        public Task<ItemResult<ActiveMaxDiffMissionsResponse>> GetActiveMissionsAsync()
        {
            var req = new RestRequestEx(Method.GET);
            req.Resource = "maxdifflease/missions/active";

            return Sdk.ExecuteAsync<ItemResult<ActiveMaxDiffMissionsResponse>>(req);
        }

        /// <summary>
        /// Three ids fill the path, and the acquire details go in the JSON body of a POST. The GET
        /// below uses the same path template.
        /// </summary>
        public Task<ItemResult<AcquireMaxDiffPermutationResponse>> AcquireMaxDiffPermutationAsync(Guid brand_id, Guid mission_id, Guid maxdiff_permutation_set_id, AcquireMaxDiffPermutationRequest acquireRequest)
        {
            var req = new RestRequestEx(Method.POST);
            req.Resource = "maxdifflease/missions/{brand_id}/{mission_id}/leases/{maxdiff_permutation_set_id}";

            req.AddUrlSegment("brand_id", brand_id.ToString());
            req.AddUrlSegment("mission_id", mission_id.ToString());
            req.AddUrlSegment("maxdiff_permutation_set_id", maxdiff_permutation_set_id.ToString());
            req.AddJsonBody(acquireRequest);
            return Sdk.ExecuteAsync<ItemResult<AcquireMaxDiffPermutationResponse>>(req);
        }

        /// <summary>
        /// Same path as the acquire call, but sent as a GET. Here the user id goes in as a query
        /// value rather than a body, and the reply type is the same
        /// AcquireMaxDiffPermutationResponse.
        /// </summary>
        public Task<ItemResult<AcquireMaxDiffPermutationResponse>> GetAssignedMaxDiffPermutationAsync(Guid brand_id, Guid mission_id, Guid maxdiff_permutation_set_id, Guid user_id)
        {
            var req = new RestRequestEx(Method.GET);
            req.Resource = "maxdifflease/missions/{brand_id}/{mission_id}/leases/{maxdiff_permutation_set_id}";

            req.AddUrlSegment("brand_id", brand_id.ToString());
            req.AddUrlSegment("mission_id", mission_id.ToString());
            req.AddUrlSegment("maxdiff_permutation_set_id", maxdiff_permutation_set_id.ToString());
            req.AddParameter("user_id", user_id.ToString());

            return Sdk.ExecuteAsync<ItemResult<AcquireMaxDiffPermutationResponse>>(req);
        }
    }
}
