/*
 * Wraps the samplingparticipantbundles/v2 routes of one brand for get, create, update and delete
 * of SamplingParticipantBundleInfo records, and it offers no list or search call. Each method
 * fills the route tokens by name, attaches a JSON body where the verb takes one, and returns the
 * unawaited task from Sdk.ExecuteAsync.
 */
using Norrotec.SDK.Models;
using Norrotec.SDK.Models.Requests;
using RestSharp;
using System;
using System.Threading.Tasks;

namespace Norrotec.SDK.Endpoints
{
    public class SamplingParticipantBundleEndpoint : EndpointBase
    {

        /// <summary>
        /// The constructor only forwards api to EndpointBase.
        /// </summary>
        public SamplingParticipantBundleEndpoint(NorrotecSDK api) : base(api) { }
        
        /// <summary>
        /// Fetches one bundle, with the brand id and bundle id both placed in the path.
        /// </summary>
        public Task<ItemResult<SamplingParticipantBundleInfo>> GetSamplingParticipantBundleAsync(
                           Guid brand_id,
                           Guid sampling_participant_bundle_id)
        {
        var request = new RestRequestEx(Method.GET)
        {
            Resource = "samplingparticipantbundles/v2/{brand_id}/{sampling_participant_bundle_id}"
        };

            request.AddUrlSegment(nameof(brand_id), brand_id.ToString());
            request.AddUrlSegment(nameof(sampling_participant_bundle_id), sampling_participant_bundle_id.ToString());

            return Sdk.ExecuteAsync<ItemResult<SamplingParticipantBundleInfo>>(request);
        }
        

        /// <summary>
        /// POSTs a new bundle to the collection route, so any id the bundle has travels only in the
        /// body.
        /// </summary>
        public Task<ItemResult<SamplingParticipantBundleInfo>> CreateSamplingParticipantBundleAsync(
                           Guid brand_id,
                           SamplingParticipantBundleInfo samplingparticipantbundle)
        {
        var request = new RestRequestEx(Method.POST)
        {
            Resource = "samplingparticipantbundles/v2/{brand_id}"
        };

            request.AddUrlSegment(nameof(brand_id), brand_id.ToString());

            request.AddJsonBody(samplingparticipantbundle);
            return Sdk.ExecuteAsync<ItemResult<SamplingParticipantBundleInfo>>(request);
        }

        /// <summary>
        /// PUTs to the item route. The path id picks the target, and the body's id fields are sent
        /// as they are.
        /// </summary>
        public Task<ItemResult<SamplingParticipantBundleInfo>> UpdateSamplingParticipantBundleAsync(
                           Guid brand_id,
                           Guid sampling_participant_bundle_id,
                           SamplingParticipantBundleInfo samplingparticipantbundle)
        {
        var request = new RestRequestEx(Method.PUT)
        {
            Resource = "samplingparticipantbundles/v2/{brand_id}/{sampling_participant_bundle_id}"
        };

            request.AddUrlSegment(nameof(sampling_participant_bundle_id), sampling_participant_bundle_id.ToString());
            request.AddUrlSegment(nameof(brand_id), brand_id.ToString());

            request.AddJsonBody(samplingparticipantbundle);
            return Sdk.ExecuteAsync<ItemResult<SamplingParticipantBundleInfo>>(request);
        }

        /// <summary>
        /// Removes one bundle with a bodiless DELETE and returns an ActionResult.
        /// </summary>
        public Task<ActionResult> DeleteSamplingParticipantBundleAsync(
                           Guid brand_id,
                           Guid sampling_participant_bundle_id)
        {
        var request = new RestRequestEx(Method.DELETE)
        {
            Resource = "samplingparticipantbundles/v2/{brand_id}/{sampling_participant_bundle_id}"
        };

            request.AddUrlSegment(nameof(sampling_participant_bundle_id), sampling_participant_bundle_id.ToString());
            request.AddUrlSegment(nameof(brand_id), brand_id.ToString());

            return Sdk.ExecuteAsync<ActionResult>(request);
        }

    }
}
