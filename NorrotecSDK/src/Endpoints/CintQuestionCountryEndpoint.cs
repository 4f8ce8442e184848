using RestSharp;
using Norrotec.SDK.Models;
using RestSharp.Extensions;
using System;
using System.Threading.Tasks;

namespace Norrotec.SDK.Endpoints
{
    /// <summary>
    /// List calls here share one parameter shape: skip and take for paging, order_by and descending
    /// for sorting, and optional filters.
    /// </summary>
    public class CintQuestionCountryEndpoint : EndpointBase
    {
        /// <summary>
        /// Get cintquestioncountries based on cint_country_id and category
        /// </summary>
        /// <param name="cint_country_id">Cint country identifier</param>
        /// <param name="category">Category</param>
        /// <param name="skip">Number of records to skip</param>
        /// <param name="take">Number of records to take</param>
        /// <param name="order_by">Order by column</param>
        /// <param name="descending">Descending/Ascending</param>
        /// <param name="keyword">Keywords</param>
        /// <returns>CintQuestionCountry</returns>
        public Task<ListResult<CintQuestionCountry>> GetByCintCountryIdAndCategory(Guid cint_country_id, string category = "", int skip = 0, int take = 10,
                                                string order_by = "", bool descending = false, string keyword = "", bool? active = null)
        {
            var request = new RestRequestEx();
            // The trailing "category" is a fixed literal in the path; the category value itself
            // travels as a query parameter.
            request.Resource = "cintquestioncountries/by_cintcountry/{cint_country_id}/category";
            request.AddUrlSegment("cint_country_id", cint_country_id.ToString());
            request.AddParameter("category", category);
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            // A null active is passed through unchanged, so whether it is left off or sent empty
            // depends on how RestSharp handles a null parameter value.
            request.AddParameter("active", active);
            return Sdk.ExecuteAsync<ListResult<CintQuestionCountry>>(request);
        }
        public CintQuestionCountryEndpoint(NorrotecSDK api) : base(api) { }

        /// <summary>
        /// Retrieve a cintquestioncountry object.
        /// </summary>
        /// <param name="cint_question_country_id">Identifier for the CintQuestionCountry</param>
        /// <returns>Cint Question Country Info</returns>
        public Task<ItemResult<CintQuestionCountryInfo>> GetCintQuestionCountryAsync(Guid cint_question_country_id)
        {
            var request = new RestRequestEx();
            request.Resource = "cintquestioncountries/{cint_question_country_id}";
            request.AddUrlSegment("cint_question_country_id", cint_question_country_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<CintQuestionCountryInfo>>(request);
        }

        /// <summary>
        /// Retrieve a multiple cintquestioncountry objects by Cint Country.
        /// </summary>
        /// <param name="cint_country_id">Cint country identifier</param>
        /// <param name="order_by">Order by column</param>
        /// <param name="skip">Number of records to skip</param>
        /// <param name="take">Number of records to take</param>
        /// <param name="descending">Descending/Ascending</param>
        /// <returns>Cint Question Country Info</returns>
        public Task<ListResult<CintQuestionCountryInfo>> GetCintQuestionCountryByCintCountryIdAsync(Guid cint_country_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, bool? active = null)
        {
            var request = new RestRequestEx();
            request.Resource = "cintquestioncountries/by_cintcountryid/{cint_country_id}";
            request.AddUrlSegment("cint_country_id", cint_country_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("active", active);
            return Sdk.ExecuteAsync<ListResult<CintQuestionCountryInfo>>(request);
        }

        /// <summary>
        /// Retrieve a multiple cintquestioncountry objects by Cint Question.
        /// </summary>
        /// <param name="cint_question_id">Cint question identifier</param>
        /// <param name="order_by">Order by column</param>
        /// <param name="skip">Number of records to skip</param>
        /// <param name="take">Number of records to take</param>
        /// <param name="descending">Descending/Ascending</param>
        /// <returns>Cint Question Country Info</returns>
        public Task<ListResult<CintQuestionCountryInfo>> GetCintQuestionCountryByCintQuestionIdAsync(Guid cint_question_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, bool? active = null)
        {
            var request = new RestRequestEx();
            request.Resource = "cintquestioncountries/by_cintquestionid/{cint_question_id}";
            request.AddUrlSegment("cint_question_id", cint_question_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("active", active);
            return Sdk.ExecuteAsync<ListResult<CintQuestionCountryInfo>>(request);
        }

        /// <summary>
        /// Create sends the whole object as a JSON body to the collection path, and the server's
        /// created record comes back in the result.
        /// </summary>
        public Task<ItemResult<CintQuestionCountryInfo>> CreateCintQuestionCountryAsync(CintQuestionCountryInfo cintquestioncountry)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "cintquestioncountries";
            request.AddJsonBody(cintquestioncountry);
            return Sdk.ExecuteAsync<ItemResult<CintQuestionCountryInfo>>(request);
        }

        /// <summary>
        /// The id in the path picks the record to replace; any id carried inside the body is not
        /// checked against it here.
        /// </summary>
        public Task<ItemResult<CintQuestionCountryInfo>> UpdateCintQuestionCountryAsync(Guid cint_question_country_id, CintQuestionCountryInfo cintquestioncountry)
        {
            var request = new RestRequestEx(Method.PUT);
            request.Resource = "cintquestioncountries/{cint_question_country_id}";
            request.AddUrlSegment("cint_question_country_id", cint_question_country_id.ToString());
            request.AddJsonBody(cintquestioncountry);
            return Sdk.ExecuteAsync<ItemResult<CintQuestionCountryInfo>>(request);
        }

        public Task<ActionResult> DeleteCintQuestionCountryAsync(Guid cint_question_country_id)
        {
            var request = new RestRequestEx(Method.DELETE);
            request.Resource = "cintquestioncountries/{cint_question_country_id}";
            request.AddUrlSegment("cint_question_country_id", cint_question_country_id.ToString());
            return Sdk.ExecuteAsync<ActionResult>(request);
        }
    }
}
