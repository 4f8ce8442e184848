using System;
using System.Threading.Tasks;
using RestSharp;
using Norrotec.SDK.Models;
using System.Collections.Generic;

namespace Norrotec.SDK.Endpoints {
    public partial class CintAnswerQuestionCountryEndpoint : EndpointBase {
        /// <summary>
        /// Returns a list of cint_answer_question_countries
        /// </summary>
		/// <remarks>
		///	RestID: d94291ab-90f9-478c-a41a-5c8ef9845fdd
		/// Slug: cintanswerquestioncountries.by_cintquestionid.cintcountryid.get
		/// </remarks>
		
        /// <param name="cint_question_id" type="System.Guid"></param>
        /// <param name="cint_country_id" type="System.Guid"></param>
        /// <param name="skip" type="int"></param>
        /// <param name="take" type="int"></param>
        /// <param name="order_by" type="string"></param>
        /// <param name="descending" type="bool"></param>
        /// <param name="active" type="bool?"></param>
        /// <returns>ListResult<CintAnswerQuestionCountryInfo></returns>
        public Task<ListResult<CintAnswerQuestionCountryInfo>> GetCintAnswerQuestionCountryByCintQuestionIdByCintCountryId(System.Guid cint_question_id, System.Guid cint_country_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, bool? active = null) {
				// Builds the GET request with question and country as path segments; paging and
				// sort go out as query parameters.
				var request = new RestRequestEx(Method.GET);			
				// Each {name} placeholder must match an AddUrlSegment key exactly, or the
				// placeholder text stays in the path.
				request.Resource = "cintanswerquestioncountries/by_cintquestionid/{cint_question_id}/by_cintcountryid/{cint_country_id}";
				// A Guid renders in the default "D" format here, with hyphens and lowercase hex.
				request.AddUrlSegment("cint_question_id", cint_question_id.ToString());
				request.AddUrlSegment("cint_country_id", cint_country_id.ToString());
				// With the defaults skip 0 and take 10, the first call returns rows 1 to 10; skip
				// 10 and take 10 would give rows 11 to 20.
				request.AddParameter("skip", skip);
				request.AddParameter("take", take);
				// An empty order_by is still sent as a parameter, so the server decides the
				// default ordering.
				request.AddParameter("order_by", order_by);
				request.AddParameter("descending", descending);
				// Active is nullable; when it is null the value handed to RestSharp carries no
				// filter, and how it is serialised is left to the library.
				request.AddParameter("active", active);
				// No awaiting is done here; the caller owns the task and any exception it
				// surfaces.
				return Sdk.ExecuteAsync<ListResult<CintAnswerQuestionCountryInfo>>(request);
			}
			
        /// <summary>
        /// Returns a list of CPI info filtered by search keyword
        /// </summary>
		/// <remarks>
		///	RestID: 55aaaf6d-9dfe-4568-86f4-577c8f7897ba
		/// Slug: cintanswerquestioncountries.by_keyword_and_country_id.get
		/// </remarks>
		
        /// <param name="country_id" type="System.Guid"></param>
        /// <param name="skip" type="int"></param>
        /// <param name="take" type="int"></param>
        /// <param name="keyword" type="string"></param>
        /// <param name="order_by" type="string"></param>
        /// <param name="descending" type="bool"></param>
        /// <returns>ListResult<CintAnswerQuestionCountryInfo></returns>
        public Task<ListResult<CintAnswerQuestionCountryInfo>> GetByKeywordAndCountryId(System.Guid country_id, int skip, int take, string keyword = "", string order_by = "", bool descending = false) {
				// Unlike the sibling list methods, skip and take have no defaults here, so every
				// caller must choose a page.
				var request = new RestRequestEx(Method.GET);			
				request.Resource = "cintanswerquestioncountries/by_keyword_and_country_id/{country_id}";
				request.AddUrlSegment("country_id", country_id.ToString());
				// Keyword defaults to empty and is always sent; an empty keyword filters only by
				// country.
				request.AddParameter("keyword", keyword);
				request.AddParameter("skip", skip);
				request.AddParameter("take", take);
				request.AddParameter("order_by", order_by);
				request.AddParameter("descending", descending);
				return Sdk.ExecuteAsync<ListResult<CintAnswerQuestionCountryInfo>>(request);
			}
			
        /// <summary>
        /// Update multiple cpi records
        /// </summary>
		/// <remarks>
		///	RestID: a6855960-bf98-4690-bb42-eab51633b6ec
		/// Slug: cintanswerquestioncountries.update_bulk.post
		/// </remarks>
		
        /// <param name="answerQuestionCountries" type="List<CintAnswerQuestionCountryInfo>"></param>
        /// <returns>ActionResult</returns>
        public Task<ActionResult> UpdateBulk(List<CintAnswerQuestionCountryInfo> answerQuestionCountries) {
				// Bulk update sends the whole list as one JSON array body in a single POST.
				var request = new RestRequestEx(Method.POST);			
				request.Resource = "cintanswerquestioncountries/update_bulk";
				// An empty list is still posted as an empty array; whether that is accepted is up
				// to the server.
				request.AddJsonBody(answerQuestionCountries);
				return Sdk.ExecuteAsync<ActionResult>(request);
			}
    }

    public partial class CintAnswerQuestionCountryEndpoint : EndpointBase {
        /// <summary>
        /// Both partial parts share this one constructor; the Sdk it stores executes every request
        /// in the class.
        /// </summary>
        public CintAnswerQuestionCountryEndpoint(NorrotecSDK api) : base(api) {}
		
        /// <summary>
        /// Returns a specific CpiInfo by cint_answer_question_country_id
        /// </summary>
		/// <remarks>
		/// RestID: 6509d68e-0855-4607-84f1-7992fe3f8324
		/// Slug: cintanswerquestioncountries.get
		/// </remarks>
		
        /// <param name="cint_answer_question_country_id" type="System.Guid"></param>
        /// <returns>ItemResult<CintAnswerQuestionCountryInfo></returns>
        public Task<ItemResult<CintAnswerQuestionCountryInfo>> GetCintAnswerQuestionCountryAsync(System.Guid cint_answer_question_country_id) {
				// Single-record lookup by id; the ItemResult wraps the record the server returns.
				var request = new RestRequestEx(Method.GET);			
				request.Resource = "cintanswerquestioncountries/{cint_answer_question_country_id}";
				request.AddUrlSegment("cint_answer_question_country_id", cint_answer_question_country_id.ToString());
				return Sdk.ExecuteAsync<ItemResult<CintAnswerQuestionCountryInfo>>(request);
			}
			
        /// <summary>
        /// Returns a list of cint_answer_question_countries
        /// </summary>
		/// <remarks>
		/// RestID: 5b5b52de-bd24-444d-a527-6e0f1826d852
		/// Slug: cintanswerquestioncountries.by_cintcountryid.get
		/// </remarks>
		
        /// <param name="cint_country_id" type="System.Guid"></param>
        /// <param name="skip" type="int"></param>
        /// <param name="take" type="int"></param>
        /// <param name="order_by" type="string"></param>
        /// <param name="descending" type="bool"></param>
        /// <returns>ListResult<CintAnswerQuestionCountryInfo></returns>
        public Task<ListResult<CintAnswerQuestionCountryInfo>> GetCintAnswerQuestionCountryByCintCountryIdAsync(System.Guid cint_country_id, int skip = 0, int take = 10, string order_by = "", bool descending = false) {
				// Same paging rules as the other list calls: defaults skip 0, take 10, ascending.
				var request = new RestRequestEx(Method.GET);			
				request.Resource = "cintanswerquestioncountries/by_cintcountryid/{cint_country_id}";
				request.AddUrlSegment("cint_country_id", cint_country_id.ToString());
				request.AddParameter("skip", skip);
				request.AddParameter("take", take);
				request.AddParameter("order_by", order_by);
				request.AddParameter("descending", descending);
				return Sdk.ExecuteAsync<ListResult<CintAnswerQuestionCountryInfo>>(request);
			}
			
        /// <summary>
        /// Returns a list of cint_answer_question_countries
        /// </summary>
		/// <remarks>
		/// RestID: 5a0bc0df-2702-42ab-8e83-270eb8803bf9
		/// Slug: cintanswerquestioncountries.by_cintquestionid.get
		/// </remarks>
		
        /// <param name="cint_question_id" type="System.Guid"></param>
        /// <param name="skip" type="int"></param>
        /// <param name="take" type="int"></param>
        /// <param name="order_by" type="string"></param>
        /// <param name="descending" type="bool"></param>
        /// <returns>ListResult<CintAnswerQuestionCountryInfo></returns>
        public Task<ListResult<CintAnswerQuestionCountryInfo>> GetCintAnswerQuestionCountryByCintQuestionIdAsync(System.Guid cint_question_id, int skip = 0, int take = 10, string order_by = "", bool descending = false) {
				// Filters only by question id; use the combined question-and-country method to
				// narrow by country too.
				var request = new RestRequestEx(Method.GET);			
				request.Resource = "cintanswerquestioncountries/by_cintquestionid/{cint_question_id}";
				request.AddUrlSegment("cint_question_id", cint_question_id.ToString());
				request.AddParameter("skip", skip);
				request.AddParameter("take", take);
				request.AddParameter("order_by", order_by);
				request.AddParameter("descending", descending);
				return Sdk.ExecuteAsync<ListResult<CintAnswerQuestionCountryInfo>>(request);
			}
			
        /// <summary>
        /// Returns a list of cint_answer_question_countries filtered by cint_answer_id
        /// </summary>
		/// <remarks>
		/// RestID: ea4c56cf-9938-4ef3-9dc4-3807236f01c9
		/// Slug: cintanswerquestioncountries.by_cintanswerid.get
		/// </remarks>
		
        /// <param name="cint_answer_id" type="System.Guid"></param>
        /// <param name="skip" type="int"></param>
        /// <param name="take" type="int"></param>
        /// <param name="order_by" type="string"></param>
        /// <param name="descending" type="bool"></param>
        /// <returns>ListResult<CintAnswerQuestionCountryInfo></returns>
        public Task<ListResult<CintAnswerQuestionCountryInfo>> GetCintAnswerQuestionCountryByCintAnswerIdAsync(System.Guid cint_answer_id, int skip = 0, int take = 10, string order_by = "", bool descending = false) {
				// Filters by answer id with the same paging and ordering parameters as the other
				// list calls.
				var request = new RestRequestEx(Method.GET);			
				request.Resource = "cintanswerquestioncountries/by_cintanswerid/{cint_answer_id}";
				request.AddUrlSegment("cint_answer_id", cint_answer_id.ToString());
				request.AddParameter("skip", skip);
				request.AddParameter("take", take);
				request.AddParameter("order_by", order_by);
				request.AddParameter("descending", descending);
				return Sdk.ExecuteAsync<ListResult<CintAnswerQuestionCountryInfo>>(request);
			}
						

        /// <summary>
        /// Creates cint_answer_question_country
        /// </summary>
		/// <remarks>
		/// RestID: 1c2722c6-c9ae-4275-8be2-3b9722828a1d
		/// Slug: cintanswerquestioncountries.post
		/// </remarks>
		
        /// <param name="cintanswerquestioncountry" type="CintAnswerQuestionCountryInfo"></param>
        /// <returns>ItemResult<CintAnswerQuestionCountryInfo></returns>
        public Task<ItemResult<CintAnswerQuestionCountryInfo>> CreateCintAnswerQuestionCountryAsync(CintAnswerQuestionCountryInfo cintanswerquestioncountry) {
				// Create posts the record to the collection root with no id in the path.
				var request = new RestRequestEx(Method.POST);			
				request.Resource = "cintanswerquestioncountries";
				request.AddJsonBody(cintanswerquestioncountry);
				return Sdk.ExecuteAsync<ItemResult<CintAnswerQuestionCountryInfo>>(request);
			}
			
		
        /// <summary>
        /// Updates a CpiInfo by cint_answer_question_country_id
        /// </summary>
		/// <remarks>
		/// RestID: bfc22956-28ce-44e2-9e69-8953b6df5092
		/// Slug: cintanswerquestioncountries.put
		/// </remarks>
		
        /// <param name="cint_answer_question_country_id" type="System.Guid"></param>
        /// <param name="cintanswerquestioncountry" type="CintAnswerQuestionCountryInfo"></param>
        /// <returns>ItemResult<CintAnswerQuestionCountryInfo></returns>
        public Task<ItemResult<CintAnswerQuestionCountryInfo>> UpdateCintAnswerQuestionCountryAsync(System.Guid cint_answer_question_country_id, CintAnswerQuestionCountryInfo cintanswerquestioncountry) {
				// The id in the path picks the record; the body carries the new values.
				var request = new RestRequestEx(Method.PUT);			
				request.Resource = "cintanswerquestioncountries/{cint_answer_question_country_id}";
				request.AddUrlSegment("cint_answer_question_country_id", cint_answer_question_country_id.ToString());
				request.AddJsonBody(cintanswerquestioncountry);
				return Sdk.ExecuteAsync<ItemResult<CintAnswerQuestionCountryInfo>>(request);
			}
			
			
        /// <summary>
        /// Deletes a CpiInfo by cint_answer_question_country_id
        /// </summary>
		/// <remarks>
		/// RestID: 46821eb0-2ebf-45fb-b979-27fe29180d2f
		/// Slug: cintanswerquestioncountries.delete
		/// </remarks>
		
        /// <param name="cint_answer_question_country_id" type="System.Guid"></param>
        /// <returns>ActionResult</returns>
        public Task<ActionResult> DeleteCintAnswerQuestionCountryAsync(System.Guid cint_answer_question_country_id) {
				// Delete returns a plain ActionResult with no record body.
				var request = new RestRequestEx(Method.DELETE);			
				request.Resource = "cintanswerquestioncountries/{cint_answer_question_country_id}";
				request.AddUrlSegment("cint_answer_question_country_id", cint_answer_question_country_id.ToString());
				return Sdk.ExecuteAsync<ActionResult>(request);
			}
			
    }
}
