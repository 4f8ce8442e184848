/*
 * Wraps the cintquestions resource of the API in five calls: fetch one question, page through
 * questions, create, update and delete. Each method builds one request, fills its path
 * placeholder, query values or JSON body, and returns the task from Sdk.ExecuteAsync without
 * awaiting it. Single records come back as ItemResult, pages as ListResult and deletes as
 * ActionResult.
 */
using RestSharp;
using Norrotec.SDK.Models;
using RestSharp.Extensions;
using System;
using System.Threading.Tasks;

namespace Norrotec.SDK.Endpoints
{
    public class CintQuestionEndpoint : EndpointBase
    {
        /// <summary>
        /// Passes the NorrotecSDK to EndpointBase; every method below sends its request through the
        /// inherited Sdk.
        /// </summary>
        public CintQuestionEndpoint(NorrotecSDK api) : base(api) { }

        /// <summary>
        /// Retrieve a cintquestion object.
        /// </summary>
        /// <param name="cint_question_id">Identifier for the CintQuestion</param>
        /// <returns>Cint Question Info</returns>
        public Task<ItemResult<CintQuestionInfo>> GetCintQuestionAsync(Guid cint_question_id)
        {
            var request = new RestRequestEx();
            request.Resource = "cintquestions/{cint_question_id}";
            // The segment name must match the braces in Resource exactly, or the placeholder is
            // not filled; the Guid is written in its default hyphenated form.
            request.AddUrlSegment("cint_question_id", cint_question_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<CintQuestionInfo>>(request);
        }

        /// <summary>
        /// Retrieve a list of cintquestion objects
        /// </summary>
        /// <param name="skip">Number of records to skip</param>
        /// <param name="take">Number of records to take</param>
        /// <param name="order_by">Order by column</param>
        /// <param name="descending">Descending/Ascending</param>
        /// <returns>Cint Question Info</returns>
        public Task<ListResult<CintQuestionInfo>> Find(int skip = 0, int take = 10, string keyword = "" , string order_by = "", bool descending = false)
        {
            // keyword is third in the signature but is added last; a positional call such as
            // Find(0, 10, "age") searches for "age" rather than ordering by it.
            var request = new RestRequestEx();
            request.Resource = "cintquestions";
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            return Sdk.ExecuteAsync<ListResult<CintQuestionInfo>>(request);
        }

        public Task<ItemResult<CintQuestionInfo>> CreateCintQuestionAsync(CintQuestionInfo cintquestion)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "cintquestions";
            // The whole CintQuestionInfo becomes the JSON body, and the response is read as
            // ItemResult<CintQuestionInfo>.
            request.AddJsonBody(cintquestion);
            return Sdk.ExecuteAsync<ItemResult<CintQuestionInfo>>(request);
        }

        public Task<ItemResult<CintQuestionInfo>> UpdateCintQuestionAsync(Guid cint_question_id, CintQuestionInfo cintquestion)
        {
            var request = new RestRequestEx(Method.PUT);
            request.Resource = "cintquestions/{cint_question_id}";
            // The record to change is chosen by the id in the path, not by anything inside the
            // body object.
            request.AddUrlSegment("cint_question_id", cint_question_id.ToString());
            request.AddJsonBody(cintquestion);
            return Sdk.ExecuteAsync<ItemResult<CintQuestionInfo>>(request);
        }

        public Task<ActionResult> DeleteCintQuestionAsync(Guid cint_question_id)
        {
            var request = new RestRequestEx(Method.DELETE);
            request.Resource = "cintquestions/{cint_question_id}";
            // DELETE sends no body; only the path id selects what goes, and the outcome is an
            // ActionResult rather than the removed record.
            request.AddUrlSegment("cint_question_id", cint_question_id.ToString());
            return Sdk.ExecuteAsync<ActionResult>(request);
        }
    }
}
