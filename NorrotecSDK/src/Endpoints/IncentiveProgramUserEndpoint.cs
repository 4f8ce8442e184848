/*
 * Wraps the remote incentive-program-user resource as typed HTTP calls. Each method builds a fresh
 * RestRequestEx, sets a relative resource path, and fills in URL segments, query parameters or a
 * JSON body. It then hands the request to Sdk.ExecuteAsync along with the result type to
 * deserialize into. Single lookups and writes come back as ItemResult and searches as ListResult.
 * Apart from the SDK instance given to the constructor, no state is kept between calls, so the
 * methods can be called in any order.
 */
using RestSharp;
using System;
using System.Threading.Tasks;
using Norrotec.SDK.Models;

namespace Norrotec.SDK.Endpoints
{
    public class IncentiveProgramUserEndpoint : EndpointBase
    {
        /// <summary>
        /// The NorrotecSDK passed here is handed to EndpointBase, and every request below is sent
        /// through it as Sdk.
        /// </summary>
        public IncentiveProgramUserEndpoint(NorrotecSDK api) : base(api) { }

        /// <summary>
        /// Fetches one record by id. AddUrlSegment swaps the Guid into the
        /// {incentive_program_user_id} placeholder, so the segment name must match the placeholder
        /// text exactly. Guid.ToString() produces the hyphenated 36-character form.
        /// </summary>
        public Task<ItemResult<IncentiveProgramUserInfo>> GetIncentiveProgramUserAsync(Guid incentive_program_user_id)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "incentiveprogramusers/{incentive_program_user_id}";
            request.AddUrlSegment("incentive_program_user_id", incentive_program_user_id.ToString());

            return Sdk.ExecuteAsync<ItemResult<IncentiveProgramUserInfo>>(request);
        }
        /// <summary>
        /// Paged search. With the defaults, skip 0 and take 10 ask for the first ten matches, while
        /// skip 20 and take 10 would ask for the third page. Every parameter is added even when
        /// unset, including the empty strings and the two optional Guid filters, so how empty or
        /// null values are treated is left to the server.
        /// </summary>
        public Task<ListResult<IncentiveProgramUserInfo>> Find(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false, Guid? incentive_program_id = null, Guid? user_id = null)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "incentiveprogramusers";
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            request.AddParameter("incentive_program_id", incentive_program_id);
            request.AddParameter("user_id", user_id);

            return Sdk.ExecuteAsync<ListResult<IncentiveProgramUserInfo>>(request);
        }
        /// <summary>
        /// Uses the same paging and ordering parameters as Find. Here the program id is part of the
        /// path rather than an optional filter, and no keyword is sent.
        /// </summary>
        public Task<ListResult<IncentiveProgramUserInfo>> GetIncentiveProgramUserByIncentiveProgramAsync(Guid incentive_program_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "incentiveprogramusers/by_incentiveprogram/{incentive_program_id}";
            request.AddUrlSegment("incentive_program_id", incentive_program_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);

            return Sdk.ExecuteAsync<ListResult<IncentiveProgramUserInfo>>(request);
        }
        /// <summary>
        /// Mirrors the by-program lookup, but keyed on the user id in the path.
        /// </summary>
        public Task<ListResult<IncentiveProgramUserInfo>> GetIncentiveProgramUserByUserAsync(Guid user_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "incentiveprogramusers/by_user/{user_id}";
            request.AddUrlSegment("user_id", user_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);

            return Sdk.ExecuteAsync<ListResult<IncentiveProgramUserInfo>>(request);
        }
        /// <summary>
        /// Sends a POST to the collection path with the object serialized as the JSON body. No id
        /// goes into the path.
        /// </summary>
        public Task<ItemResult<IncentiveProgramUserInfo>> CreateIncentiveProgramUserAsync(IncentiveProgramUserInfo incentiveprogramuser)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "incentiveprogramusers";
            request.AddJsonBody(incentiveprogramuser);

            return Sdk.ExecuteAsync<ItemResult<IncentiveProgramUserInfo>>(request);
        }
        /// <summary>
        /// Sends a PUT to the record's path with the object as the JSON body. The path id and any
        /// id inside the body are sent independently, and nothing here checks that they agree.
        /// </summary>
        public Task<ItemResult<IncentiveProgramUserInfo>> UpdateIncentiveProgramUserAsync(Guid incentive_program_user_id, IncentiveProgramUserInfo incentiveprogramuser)
        {
            var request = new RestRequestEx(Method.PUT);
            request.Resource = "incentiveprogramusers/{incentive_program_user_id}";
            request.AddUrlSegment("incentive_program_user_id", incentive_program_user_id.ToString());
            request.AddJsonBody(incentiveprogramuser);

            return Sdk.ExecuteAsync<ItemResult<IncentiveProgramUserInfo>>(request);
        }
    }
}
