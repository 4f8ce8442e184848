using Norrotec.SDK.Models;
using Newtonsoft.Json.Linq;
using RestSharp;
using System;
using System.Threading.Tasks;

namespace Norrotec.SDK.Endpoints
{
    public class BrandProfileQuestionSettingEndpoint : EndpointBase
    {
        public BrandProfileQuestionSettingEndpoint(NorrotecSDK api) : base(api)
		{
        }

        /// <summary>
        /// Returns brand profile questions setting by the specified identifier.
        /// </summary>
        /// <param name="brand_profile_question_setting_id">The unique identifier of the brand profile question setting to retrieve.</param>
        public Task<ItemResult<BrandProfileQuestionSettingInfo>> GetBrandProfileQuestionSettingAsync(Guid brand_profile_question_setting_id)
        {
			// The placeholder in Resource and the AddUrlSegment name must match exactly for the id
			// to be substituted.
			var request = new RestRequestEx(Method.GET);
			request.Resource = "brandprofilequestionsettings/{brand_profile_question_setting_id}";
							// Guid.ToString() gives the hyphenated 36-character form used in the
							// path.
							request.AddUrlSegment("brand_profile_question_setting_id", brand_profile_question_setting_id.ToString());
				

			// The task is returned unawaited, and the caller awaits it.
			return Sdk.ExecuteAsync<ItemResult<BrandProfileQuestionSettingInfo>>(request);
        }

        
        /// <summary>
        /// Returns a list of brand profile question setting by the specifed brand profile question.
        /// </summary>
        /// <param name="brand_profile_question_id">The unique identifier of the brand profile question.</param>
        /// <param name="skip">The number of items to skip before starting to collect the result set.</param>
        /// <param name="take">The number of items to return.</param>
        /// <param name="order_by">The column to order() the data by. May be composed in the form of Column1, Column2.  May be referenced related entities in the form of Related1.Related2.Column.</param>
        /// <param name="descending">True is the order_by is descending order; otherwise, ascending.</param>
        public Task<ListResult<BrandProfileQuestionSettingInfo>> GetBrandProfileQuestionSettingByBrandProfileQuestionAsync(
            Guid brand_profile_question_id,
			int skip = 0,
            int take = 10,
            string order_by = "",
            bool descending = false)
        {
			// Paging is by offset. With the defaults skip 0 and take 10, items 1 to 10 come back,
			// and skip 10 gives items 11 to 20.
			var request = new RestRequestEx(Method.GET);
			request.Resource = "brandprofilequestionsettings/by_brandprofilequestion/{brand_profile_question_id}";
						request.AddUrlSegment("brand_profile_question_id", brand_profile_question_id.ToString());
				// skip and take are sent as given, and nothing here rejects negative or zero
				// values.
				request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			// An empty order_by is still sent as a parameter.
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
			
			return Sdk.ExecuteAsync<ListResult<BrandProfileQuestionSettingInfo>>(request);
        }

        
        /// <summary>
        /// Create a new brand profile question setting entry.
        /// </summary>
        /// <param name="brandprofilequestionsetting">A brand profile question setting object to be created</param>
        public Task<ItemResult<BrandProfileQuestionSettingInfo>> CreateBrandProfileQuestionSettingAsync(BrandProfileQuestionSettingInfo brandprofilequestionsetting)
        {
			// POST goes to the collection path with no id segment, and the object goes as the JSON
			// body.
			var request = new RestRequestEx(Method.POST);
			request.Resource = "brandprofilequestionsettings";
       	    request.AddJsonBody(brandprofilequestionsetting);
			return Sdk.ExecuteAsync<ItemResult<BrandProfileQuestionSettingInfo>>(request);
        }

        
        /// <summary>
        /// Updates the brand profile question setting by the specified identifier.
        /// </summary>
        /// <param name="brand_profile_question_setting_id">The unique identifier of the brand profile question setting to update.</param>
        /// <param name="brandprofilequestionsetting">The brand profile question setting object containing desired updated values.</param>
        public Task<ItemResult<BrandProfileQuestionSettingInfo>> UpdateBrandProfileQuestionSettingAsync(Guid brand_profile_question_setting_id, BrandProfileQuestionSettingInfo brandprofilequestionsetting)
        {
			// The URL id and the body are sent independently. Nothing here checks that they refer
			// to the same record.
			var request = new RestRequestEx(Method.PUT);
			request.Resource = "brandprofilequestionsettings/{brand_profile_question_setting_id}";
							request.AddUrlSegment("brand_profile_question_setting_id", brand_profile_question_setting_id.ToString());
						request.AddJsonBody(brandprofilequestionsetting);

			return Sdk.ExecuteAsync<ItemResult<BrandProfileQuestionSettingInfo>>(request);
        }

        
        /// <summary>
        /// Deletes the brand profile question setting by the specified identifier.
        /// </summary>
        /// <param name="brand_profile_question_setting_id">The unique identifier of the brand profile question setting to delete.</param>
        public Task<ActionResult> DeleteBrandProfileQuestionSettingAsync(Guid brand_profile_question_setting_id)
        {
			// This returns an ActionResult, not an ItemResult of the setting.
			var request = new RestRequestEx(Method.DELETE);
			request.Resource = "brandprofilequestionsettings/{brand_profile_question_setting_id}";
				 				request.AddUrlSegment("brand_profile_question_setting_id", brand_profile_question_setting_id.ToString());
						
			return Sdk.ExecuteAsync<ActionResult>(request);
        }
	}
}
