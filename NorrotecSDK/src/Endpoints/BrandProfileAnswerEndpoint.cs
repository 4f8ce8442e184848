using Norrotec.SDK.Models;
using Newtonsoft.Json.Linq;
using RestSharp;
using System;
using System.Threading.Tasks;

namespace Norrotec.SDK.Endpoints
{
    public class BrandProfileAnswerEndpoint : EndpointBase
    {
        public BrandProfileAnswerEndpoint(NorrotecSDK api) : base(api)
		{
        }

        /// <summary>
        /// Returns brand profile answer by the specified identifier.
        /// </summary>
        /// <param name="brand_profile_answer_id">The unique identifier of the brand profile answer to retrieve.</param>
        public Task<ItemResult<BrandProfileAnswerInfo>> GetBrandProfileAnswerAsync(Guid brand_profile_answer_id)
        {
			// The id goes in the URL path, not the query string. AddUrlSegment fills the
			// placeholder whose name matches its first argument, so the two names must stay
			// identical.
			var request = new RestRequestEx(Method.GET);
			request.Resource = "brandprofileanswers/{brand_profile_answer_id}";
							// Guid.ToString() with no format gives the hyphenated 36-character
							// form, 8-4-4-4-12 hex digits.
							request.AddUrlSegment("brand_profile_answer_id", brand_profile_answer_id.ToString());
				

			// The task is handed back unawaited, and the caller awaits it to get the result.
			return Sdk.ExecuteAsync<ItemResult<BrandProfileAnswerInfo>>(request);
        }

        
        /// <summary>
        /// Returns a list of brand profile answer by the specifed brand profile question setting.
        /// </summary>
        /// <param name="brand_profile_question_setting_id">The unique identifier of the brand profile question setting.</param>
        /// <param name="skip">The number of items to skip before starting to collect the result set.</param>
        /// <param name="take">The number of items to return.</param>
        /// <param name="order_by">The column to order() the data by. May be composed in the form of Column1, Column2.  May be referenced related entities in the form of Related1.Related2.Column.</param>
        /// <param name="descending">True is the order_by is descending order; otherwise, ascending.</param>
        public Task<ListResult<BrandProfileAnswerInfo>> GetBrandProfileAnswerByBrandProfileQuestionSettingAsync(
            Guid brand_profile_question_setting_id,
			int skip = 0,
            int take = 10,
            string order_by = "",
            bool descending = false)
        {
			// Paging is by offset, not page number. With take 10, the third page needs skip 20,
			// and the defaults return the first ten items.
			var request = new RestRequestEx(Method.GET);
			request.Resource = "brandprofileanswers/by_brandprofilequestionsetting/{brand_profile_question_setting_id}";
						request.AddUrlSegment("brand_profile_question_setting_id", brand_profile_question_setting_id.ToString());
				// Paging and ordering values go in the query string of the GET. Only the parent id
				// is a path segment.
				request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			// An empty order_by is still sent, and this client adds no ordering of its own.
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
			
			return Sdk.ExecuteAsync<ListResult<BrandProfileAnswerInfo>>(request);
        }

        
        /// <summary>
        /// Returns a list of brand profile answer by the specifed brand profile question.
        /// </summary>
        /// <param name="brand_profile_question_id">The unique identifier of the brand profile question.</param>
        /// <param name="skip">The number of items to skip before starting to collect the result set.</param>
        /// <param name="take">The number of items to return.</param>
        /// <param name="order_by">The column to order() the data by. May be composed in the form of Column1, Column2.  May be referenced related entities in the form of Related1.Related2.Column.</param>
        /// <param name="descending">True is the order_by is descending order; otherwise, ascending.</param>
        public Task<ListResult<BrandProfileAnswerInfo>> GetBrandProfileAnswerByBrandProfileQuestionAsync(
            Guid brand_profile_question_id,
			int skip = 0,
            int take = 10,
            string order_by = "",
            bool descending = false)
        {
			// This uses the same offset paging. To get items 26 to 50, pass skip 25 and take 25.
			var request = new RestRequestEx(Method.GET);
			request.Resource = "brandprofileanswers/by_brandprofilequestion/{brand_profile_question_id}";
						request.AddUrlSegment("brand_profile_question_id", brand_profile_question_id.ToString());
				// skip and take are not range-checked here, so negative values are sent unchanged.
				request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
			
			return Sdk.ExecuteAsync<ListResult<BrandProfileAnswerInfo>>(request);
        }

        
        /// <summary>
        /// Returns a list of brand profile answer by the specifed respondent.
        /// </summary>
        /// <param name="user_id">The unique identifier of the user.</param>
        /// <param name="skip">The number of items to skip before starting to collect the result set.</param>
        /// <param name="take">The number of items to return.</param>
        /// <param name="order_by">The column to order() the data by. May be composed in the form of Column1, Column2.  May be referenced related entities in the form of Related1.Related2.Column.</param>
        /// <param name="descending">True is the order_by is descending order; otherwise, ascending.</param>
        public Task<ListResult<BrandProfileAnswerInfo>> GetBrandProfileAnswerByUserAsync(
            Guid user_id,
			int skip = 0,
            int take = 10,
            string order_by = "",
            bool descending = false)
        {
			// This filters by respondent through the path. Paging and ordering go in the query
			// string as in the other listings.
			var request = new RestRequestEx(Method.GET);
			request.Resource = "brandprofileanswers/by_user/{user_id}";
						request.AddUrlSegment("user_id", user_id.ToString());
				request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
			
			return Sdk.ExecuteAsync<ListResult<BrandProfileAnswerInfo>>(request);
        }

        
        /// <summary>
        /// Returns a list of brand profile answer by the specified brand.
        /// </summary>
        /// <param name="brand_id">The unique identifier of the brand.</param>
        /// <param name="skip">The number of items to skip before starting to collect the result set.</param>
        /// <param name="take">The number of items to return.</param>
        /// <param name="order_by">The column to order() the data by. May be composed in the form of Column1, Column2.  May be referenced related entities in the form of Related1.Related2.Column.</param>
        /// <param name="descending">True is the order_by is descending order; otherwise, ascending.</param>
        public Task<ListResult<BrandProfileAnswerInfo>> GetBrandProfileAnswerByBrandAsync(
            Guid brand_id,
			int skip = 0,
            int take = 10,
            string order_by = "",
            bool descending = false)
        {
			// This follows the same pattern, keyed by brand. A page past the end is still
			// requested as given, since skip and take are not checked here.
			var request = new RestRequestEx(Method.GET);
			request.Resource = "brandprofileanswers/by_brand/{brand_id}";
						request.AddUrlSegment("brand_id", brand_id.ToString());
				request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
			
			return Sdk.ExecuteAsync<ListResult<BrandProfileAnswerInfo>>(request);
        }

        
        /// <summary>
        /// Create a new brand profile answer entry.
        /// </summary>
        /// <param name="brandprofileanswer">A brand profile answer object to be created</param>
        public Task<ItemResult<BrandProfileAnswerInfo>> CreateBrandProfileAnswerAsync(BrandProfileAnswerInfo brandprofileanswer)
        {
			// POST goes to the collection path with no id segment, and the whole object is
			// serialized as the JSON body.
			var request = new RestRequestEx(Method.POST);
			request.Resource = "brandprofileanswers";
       	    request.AddJsonBody(brandprofileanswer);
			return Sdk.ExecuteAsync<ItemResult<BrandProfileAnswerInfo>>(request);
        }

        
        /// <summary>
        /// Updates the brand profile answer by the specified identifier.
        /// </summary>
        /// <param name="brand_profile_answer_id">The unique identifier of the brand profile answer to update.</param>
        /// <param name="brandprofileanswer">The brand profile answer object containing desired updated values.</param>
        public Task<ItemResult<BrandProfileAnswerInfo>> UpdateBrandProfileAnswerAsync(Guid brand_profile_answer_id, BrandProfileAnswerInfo brandprofileanswer)
        {
			// The id in the URL and any id inside the body object are sent independently. This
			// method does not check that they agree.
			var request = new RestRequestEx(Method.PUT);
			request.Resource = "brandprofileanswers/{brand_profile_answer_id}";
							request.AddUrlSegment("brand_profile_answer_id", brand_profile_answer_id.ToString());
						request.AddJsonBody(brandprofileanswer);

			return Sdk.ExecuteAsync<ItemResult<BrandProfileAnswerInfo>>(request);
        }

        
        /// <summary>
        /// Deletes the brand profile answer by the specified identifier.
        /// </summary>
        /// <param name="brand_profile_answer_id">The unique identifier of the brand profile answer to delete.</param>
        public Task<ActionResult> DeleteBrandProfileAnswerAsync(Guid brand_profile_answer_id)
        {
			// Unlike get, create and update, the result is an ActionResult rather than an
			// ItemResult of the record.
			var request = new RestRequestEx(Method.DELETE);
			request.Resource = "brandprofileanswers/{brand_profile_answer_id}";
				 				request.AddUrlSegment("brand_profile_answer_id", brand_profile_answer_id.ToString());
						
			return Sdk.ExecuteAsync<ActionResult>(request);
        }
	}
}
