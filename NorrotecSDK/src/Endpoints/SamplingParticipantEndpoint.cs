/*
 * Wraps the samplingparticipants/v2 routes of one brand. It has the usual get, create, update and
 * delete calls on SamplingParticipantInfo, plus a recruit action, a lookup by mission and a paged
 * search within one sampling. Each method builds a RestRequestEx, fills the route tokens by name,
 * adds query parameters or a JSON body, and returns the unawaited task from Sdk.ExecuteAsync. No
 * state is shared between calls.
 */
using Norrotec.SDK.Models;
using Norrotec.SDK.Models.Requests;
using RestSharp;
using System;
using System.Threading.Tasks;

namespace Norrotec.SDK.Endpoints
{
    public class SamplingParticipantEndpoint : EndpointBase
    {

        /// <summary>
        /// POSTs a SamplingParticipantInput to the recruit route and returns only an ActionResult,
        /// so callers get no participant record back from this call.
        /// </summary>
        public Task<ActionResult> RecruitAsync(
                           Guid brand_id,
                           SamplingParticipantInput input)
        {
        var request = new RestRequestEx(Method.POST)
        {
            Resource = "samplingparticipants/v2/{brand_id}/recruit"
        };

            request.AddUrlSegment(nameof(brand_id), brand_id.ToString());

            request.AddJsonBody(input);
            return Sdk.ExecuteAsync<ActionResult>(request);
        }
        

        /// <summary>
        /// Looks a participant up by mission id instead of participant id. The result is an
        /// ItemResult with two type arguments, SamplingParticipant and SamplingSlim, so the
        /// response is typed with both models.
        /// </summary>
        public Task<ItemResult<SamplingParticipant,SamplingSlim>> GetBySelfMissionAsync(
                           Guid brand_id,
                           Guid mission_id)
        {
        var request = new RestRequestEx(Method.GET)
        {
            Resource = "samplingparticipants/v2/{brand_id}/by_self_mission/{mission_id}"
        };

            request.AddUrlSegment(nameof(mission_id), mission_id.ToString());
            request.AddUrlSegment(nameof(brand_id), brand_id.ToString());

            return Sdk.ExecuteAsync<ItemResult<SamplingParticipant,SamplingSlim>>(request);
        }
        

        /// <summary>
        /// Pages the participants of one sampling. sampling_id is a path token, not a query filter,
        /// so it is always required.
        /// </summary>
        public Task<ListResult<SamplingParticipant>> FindBySampling(
                           Guid brand_id,
                           Guid sampling_id,
                           int skip = 0,
                           int take = 10,
                           string keyword = "",
                           string order_by = "",
                           bool descending = false)
        {
        var request = new RestRequestEx(Method.GET)
        {
            Resource = "samplingparticipants/v2/{brand_id}/{sampling_id}/find"
        };

            // Both ids fill route tokens, while the paging and sort values below go into the query
            // string.
            request.AddUrlSegment(nameof(brand_id), brand_id.ToString());
            request.AddUrlSegment(nameof(sampling_id), sampling_id.ToString());

            request.AddParameter(nameof(skip), skip);
            request.AddParameter(nameof(take), take);
            request.AddParameter(nameof(order_by), order_by);

            request.AddParameter(nameof(descending), descending);
            request.AddParameter(nameof(keyword), keyword);
            return Sdk.ExecuteAsync<ListResult<SamplingParticipant>>(request);
        }
        

        /// <summary>
        /// The constructor only forwards api to EndpointBase.
        /// </summary>
        public SamplingParticipantEndpoint(NorrotecSDK api) : base(api) { }
        
        /// <summary>
        /// Fetches one participant as a SamplingParticipantInfo, the type that Create and Update
        /// also use, unlike the SamplingParticipant returned by FindBySampling.
        /// </summary>
        public Task<ItemResult<SamplingParticipantInfo>> GetSamplingParticipantAsync(
                           Guid brand_id,
                           Guid sampling_participant_id)
        {
        var request = new RestRequestEx(Method.GET)
        {
            Resource = "samplingparticipants/v2/{brand_id}/{sampling_participant_id}"
        };

            request.AddUrlSegment(nameof(brand_id), brand_id.ToString());
            request.AddUrlSegment(nameof(sampling_participant_id), sampling_participant_id.ToString());

            return Sdk.ExecuteAsync<ItemResult<SamplingParticipantInfo>>(request);
        }

        /// <summary>
        /// POSTs a new participant to the collection route, which has no participant id in the
        /// path.
        /// </summary>
        public Task<ItemResult<SamplingParticipantInfo>> CreateSamplingParticipantAsync(
                           Guid brand_id,
                           SamplingParticipantInfo samplingparticipant)
        {
        var request = new RestRequestEx(Method.POST)
        {
            Resource = "samplingparticipants/v2/{brand_id}"
        };

            request.AddUrlSegment(nameof(brand_id), brand_id.ToString());

            request.AddJsonBody(samplingparticipant);
            return Sdk.ExecuteAsync<ItemResult<SamplingParticipantInfo>>(request);
        }

        /// <summary>
        /// PUTs to the item route, and the path id is sent independently of any id inside the body.
        /// </summary>
        public Task<ItemResult<SamplingParticipantInfo>> UpdateSamplingParticipantAsync(
                           Guid brand_id,
                           Guid sampling_participant_id,
                           SamplingParticipantInfo samplingparticipant)
        {
        var request = new RestRequestEx(Method.PUT)
        {
            Resource = "samplingparticipants/v2/{brand_id}/{sampling_participant_id}"
        };

            request.AddUrlSegment(nameof(sampling_participant_id), sampling_participant_id.ToString());
            request.AddUrlSegment(nameof(brand_id), brand_id.ToString());

            request.AddJsonBody(samplingparticipant);
            return Sdk.ExecuteAsync<ItemResult<SamplingParticipantInfo>>(request);
        }

        /// <summary>
        /// Removes one participant by id with a bodiless DELETE.
        /// </summary>
        public Task<ActionResult> DeleteSamplingParticipantAsync(
                           Guid brand_id,
                           Guid sampling_participant_id)
        {
        var request = new RestRequestEx(Method.DELETE)
        {
            Resource = "samplingparticipants/v2/{brand_id}/{sampling_participant_id}"
        };

            request.AddUrlSegment(nameof(sampling_participant_id), sampling_participant_id.ToString());
            request.AddUrlSegment(nameof(brand_id), brand_id.ToString());

            return Sdk.ExecuteAsync<ActionResult>(request);
        }

    }
}
