/*
 * Wraps the brand-scoped routes under samplingcontracts/v2 for reading, searching, creating,
 * updating and deleting sampling contracts. Each call builds a new RestRequestEx and resolves
 * {brand_id} by name, plus {sampling_contract_id} for single-contract calls. It adds query
 * parameters for Find or a JSON body for create and update, then returns the unawaited task from
 * the inherited Sdk.ExecuteAsync. Nothing is stored between calls here, so the methods can be
 * called in any order.
 */
using RestSharp;
using Norrotec.SDK.Models;
using System;
using System.Threading.Tasks;

namespace Norrotec.SDK.Endpoints
{
    /// <summary>
    /// SamplingContract Endpoint 
    /// </summary>
    public class SamplingContractEndpoint : EndpointBase
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="api"></param>
        public SamplingContractEndpoint(NorrotecSDK api) : base(api)
        {
        }

        /// <summary>
        /// Returns a single item by id.
        /// </summary>
        /// <returns>ItemResult&lt;SamplingContractInfo&gt;.</returns>
        public Task<ItemResult<SamplingContractInfo>> GetSamplingContractAsync(Guid brand_id, Guid sampling_contract_id)
        {
            var request = new RestRequestEx(Method.GET);
            // For brand B and contract C the path becomes samplingcontracts/v2/B/C, with each Guid
            // in its 36-character hyphenated form.
            request.Resource = "samplingcontracts/v2/{brand_id}/{sampling_contract_id}";
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddUrlSegment("sampling_contract_id", sampling_contract_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<SamplingContractInfo>>(request);
        }

        /// <summary>
        /// Returns a paged list of details based on criteria match.
        /// </summary>
        /// <param name="skip">The skip.</param>
        /// <returns>ListResult&lt;SamplingContractInfo&gt;.</returns>
        public Task<ListResult<SamplingContractInfo>> Find(Guid brand_id, int skip = 0, int take = 10, string keyword = "", string order_by = "",
            bool descending = false, Guid? user_id_operator = null)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "samplingcontracts/v2/{brand_id}";
            // Only the brand goes in the path; the remaining values become query parameters on
            // this GET.
            request.AddUrlSegment("brand_id", brand_id.ToString());
            // These are added unconditionally, so defaults are sent as well: Find(b, 0, 25, "abc")
            // yields skip 0, take 25, keyword abc, an empty order_by and descending false.
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            // user_id_operator is a nullable Guid passed as it is, and this method does no null
            // check before adding it.
            request.AddParameter("user_id_operator", user_id_operator);
            return Sdk.ExecuteAsync<ListResult<SamplingContractInfo>>(request);
        }

        /// <summary>
        /// Creates a new item.
        /// </summary>
        /// <param name="samplingcontract">The input details.</param>
        /// <returns>ItemResult&lt;SamplingContractInfo&gt;.</returns>
        public Task<ItemResult<SamplingContractInfo>> CreateSamplingContractAsync(Guid brand_id, SamplingContractInfo samplingcontract)
        {
            var request = new RestRequestEx(Method.POST);
            // A POST to the collection route carries the new contract in the JSON body, with
            // brand_id as the only path value.
            request.Resource = "samplingcontracts/v2/{brand_id}";
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddJsonBody(samplingcontract);
            return Sdk.ExecuteAsync<ItemResult<SamplingContractInfo>>(request);
        }

        /// <summary>
        /// Updates an exisitng item.
        /// </summary>
        /// <param name="sampling_contract_id">The input sampling_contract_id to determine object to be updated.</param>
        /// <param name="samplingcontract">The input details.</param>
        /// <returns>ItemResult&lt;SamplingContractInfo&gt;.</returns>
        public Task<ItemResult<SamplingContractInfo>> UpdateSamplingContractAsync(Guid brand_id, Guid sampling_contract_id, SamplingContractInfo samplingcontract)
        {
            var request = new RestRequestEx(Method.PUT);
            request.Resource = "samplingcontracts/v2/{brand_id}/{sampling_contract_id}";
            // AddUrlSegment matches placeholders by name, so filling the id before the brand gives
            // the same path as the order used in GetSamplingContractAsync.
            request.AddUrlSegment("sampling_contract_id", sampling_contract_id.ToString());
            request.AddUrlSegment("brand_id", brand_id.ToString());
            // The full SamplingContractInfo is serialized as the body, and the path ids alone
            // choose the contract that is changed.
            request.AddJsonBody(samplingcontract);
            return Sdk.ExecuteAsync<ItemResult<SamplingContractInfo>>(request);
        }

        /// <summary>
        /// Deletes an existing item.
        /// </summary>
        /// <param name="sampling_contract_id">The sampling_contract_id to determine object to be deleted.</param>
        /// <returns>ActionResult.</returns>
        public Task<ActionResult> DeleteSamplingContractAsync(Guid brand_id, Guid sampling_contract_id)
        {
            var request = new RestRequestEx(Method.DELETE);
            // DELETE sends no body, so brand_id and sampling_contract_id in the path are the only
            // identifiers sent, and the response is read as an ActionResult.
            request.Resource = "samplingcontracts/v2/{brand_id}/{sampling_contract_id}";
            request.AddUrlSegment("sampling_contract_id", sampling_contract_id.ToString());
            request.AddUrlSegment("brand_id", brand_id.ToString());
            return Sdk.ExecuteAsync<ActionResult>(request);
        }
    }
}
