/*
 * Wraps the cint-answer resource with five calls: get by id, keyword listing, create, full update
 * and delete, with no priority route. Every method builds a fresh RestRequestEx, fills the
 * {cint_answer_id} segment or the listing parameters, and returns the task from Sdk.ExecuteAsync
 * without awaiting it. An exception raised while a request is being built is therefore thrown at
 * call time rather than through the task.
 */
using System;
using System.Threading.Tasks;
using RestSharp;
using Norrotec.SDK.Models;

namespace Norrotec.SDK.Endpoints
{
    public class CintAnswerEndpoint : EndpointBase
    {
        public CintAnswerEndpoint(NorrotecSDK api)
            : base(api)
        {
        }        

        /// <summary>
        /// Get CintAnswer 
        /// </summary>
        /// <param name="cint_answer_id">cint_answer_id</param>
        public Task<ItemResult<CintAnswerInfo>> GetCintAnswerAsync(Guid cint_answer_id)
        {
            var request = new RestRequestEx(Method.GET);
            // The id is substituted by placeholder name, giving
            // cintanswers/xxxxxxxx-xxxx-xxxx-xxxx-xxxxxxxxxxxx.
            request.Resource = "cintanswers/{cint_answer_id}";
            request.AddUrlSegment("cint_answer_id", cint_answer_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<CintAnswerInfo>>(request);
        }

        /// <summary>
        /// Get CintAnswer Listings
        /// </summary>
        /// <param name="skip">skip</param>
        /// <param name="take">take</param>
        /// <param name="keyword">keyword</param>
        /// <param name="order_by">order_by</param>
        /// <param name="descending">descending</param>
        public Task<ListResult<CintAnswerInfo>> Find(
            int skip = 0,
            int take = 10,
            string keyword = "",
            string order_by = "",
            bool descending = false)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "cintanswers";
            // The listing carries only paging, sort and keyword, and all five are sent even at
            // their defaults of skip 0 and take 10.
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            return Sdk.ExecuteAsync<ListResult<CintAnswerInfo>>(request);
        }

        /// <summary>
        /// Create a new CintAnswer
        /// </summary>
        /// <param name="cintanswer">CintAnswer to be created</param>
        public Task<ItemResult<CintAnswerInfo>> CreateCintAnswerAsync(CintAnswerInfo cintanswer)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "cintanswers";
            // The new answer is described entirely by the serialized body, and the result is read
            // back as an ItemResult.
            request.AddJsonBody(cintanswer);
            return Sdk.ExecuteAsync<ItemResult<CintAnswerInfo>>(request);
        }

        /// <summary>
        /// Update a CintAnswer
        /// </summary>
        /// <param name="cint_answer_id">CintAnswer ID</param>
        /// <param name="cintanswer">CintAnswer to be updated</param>
        public Task<ItemResult<CintAnswerInfo>> UpdateCintAnswerAsync(Guid cint_answer_id, CintAnswerInfo cintanswer)
        {
            var request = new RestRequestEx(Method.PUT);
            request.Resource = "cintanswers/{cint_answer_id}";
            // The path id selects the record and the body supplies its new contents, and no check
            // ties an id inside cintanswer to cint_answer_id.
            request.AddUrlSegment("cint_answer_id", cint_answer_id.ToString());
            request.AddJsonBody(cintanswer);
            return Sdk.ExecuteAsync<ItemResult<CintAnswerInfo>>(request);
        }

        /// <summary>
        /// Delete a CintAnswer
        /// </summary>
        /// <param name="cint_answer_id">CintAnswer ID</param>
        public Task<ActionResult> DeleteCintAnswerAsync(Guid cint_answer_id)
        {
            var request = new RestRequestEx(Method.DELETE);
            request.Resource = "cintanswers/{cint_answer_id}";
            request.AddUrlSegment("cint_answer_id", cint_answer_id.ToString());
            // Only an ActionResult is returned, so the deleted answer is not available from this
            // call.
            return Sdk.ExecuteAsync<ActionResult>(request);
        }
    }
}
