/*
 * Fetches one max-diff permutation set with a GET. Both the brand id and the set id go into a "v2"
 * path, and the call returns the unawaited Sdk.ExecuteAsync task.
 */
using RestSharp;
using Norrotec.SDK.Models;
using Norrotec.SDK.Models.Requests;
using System;
using System.Threading.Tasks;

namespace Norrotec.SDK.Endpoints
{
    public class MaxDiffPermutationSetEndpoint : EndpointBase
    {
        public MaxDiffPermutationSetEndpoint(NorrotecSDK api) : base(api)
        {

        }

        public Task<ItemResult<MaxDiffPermutationSetInfo>> GetMaxDiffPermutationSetAsync(Guid brand_id, Guid maxdiff_permutation_set_id)
        {
            var req = new RestRequestEx(Method.GET);
            req.Resource = "maxdiffpermutationsets/v2/{brand_id}/{maxdiff_permutation_set_id}";

            // Both segments must be supplied; the path template holds two placeholders, one for
            // each.
            req.AddUrlSegment("brand_id", brand_id.ToString());
            req.AddUrlSegment("maxdiff_permutation_set_id", maxdiff_permutation_set_id.ToString());

            return Sdk.ExecuteAsync<ItemResult<MaxDiffPermutationSetInfo>>(req);
        }
    }
}
