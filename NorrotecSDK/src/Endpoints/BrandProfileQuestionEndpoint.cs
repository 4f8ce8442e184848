/*
 * Adds brand-scoped lookups and attribute edits for brand profile questions to the same partial
 * class, along with the constructor. Every method follows one pattern: it builds a RestRequestEx
 * against a brandprofilequestions/v2/{brand_id} path, fills the path from Guid arguments, adds
 * request parameters or a JSON body, and hands the request to Sdk.ExecuteAsync. Some calls return
 * BrandProfileQuestionInfo or LookupPair lists. The attribute calls return
 * BrandProfileQuestionResponse or BrandProfileQuestionValueSettings, and one takes a
 * BrandProfileQuestionInput body.
 */
using RestSharp;
using Norrotec.SDK.Models;
using System;
using System.Threading.Tasks;
using Norrotec.SDK.Models.Requests;
using Norrotec.SDK.Models.Responses;

namespace Norrotec.SDK.Endpoints
{
    public partial class BrandProfileQuestionEndpoint : EndpointBase
    {
        /// <summary>
        /// Passes the api object to EndpointBase. The methods in both halves of the class then use
        /// the inherited Sdk rather than keeping their own reference.
        /// </summary>
        public BrandProfileQuestionEndpoint(NorrotecSDK api) : base(api)
        {
        }

        /// <summary>
        /// Uses the for_mission segment. GetAvailableAttributesByMission takes the same two ids but
        /// uses by_mission and returns BrandProfileQuestionResponse items instead of
        /// BrandProfileQuestionInfo.
        /// </summary>
        public Task<ListResult<BrandProfileQuestionInfo>> GetBrandProfileQuestionsByMissionAsync(Guid brand_id , Guid mission_id )
        {
            var request = new RestRequestEx();
            request.Resource = "brandprofilequestions/v2/{brand_id}/for_mission/{mission_id}";
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddUrlSegment("mission_id", mission_id.ToString());

            return Sdk.ExecuteAsync<ListResult<BrandProfileQuestionInfo>>(request);
        }
        /// <summary>
        /// Reads the values sub-resource of one question and returns plain LookupPair entries.
        /// GetValuesByAttribute instead returns BrandProfileQuestionValueSettings from a different
        /// path.
        /// </summary>
        public Task<ListResult<LookupPair>> GetBrandProfileQuestionValuesAsync(Guid brand_id , Guid brand_profile_question_id )
        {
            var request = new RestRequestEx();
            request.Resource = "brandprofilequestions/v2/{brand_id}/{brand_profile_question_id}/values";
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddUrlSegment("brand_profile_question_id", brand_profile_question_id.ToString());

            return Sdk.ExecuteAsync<ListResult<LookupPair>>(request);
        }
        public Task<ListResult<BrandProfileQuestionResponse>> GetBrandProfileQuestionsByBrand(Guid brand_id , bool include_hidden_attributes = false , bool include_hidden_values = false )
        {
            var request = new RestRequestEx();
            request.Resource = "brandprofilequestions/v2/{brand_id}/by_brand";
            request.AddUrlSegment("brand_id", brand_id.ToString());
            // Both flags go as request parameters, not path segments. With the defaults, each is
            // sent as false rather than being left out.
            request.AddParameter("include_hidden_attributes", include_hidden_attributes);
            request.AddParameter("include_hidden_values", include_hidden_values);

            return Sdk.ExecuteAsync<ListResult<BrandProfileQuestionResponse>>(request);
        }
        public Task<ListResult<BrandProfileQuestionResponse>> GetAvailableAttributesByMission(Guid brand_id , Guid mission_id  )
        {
            var request = new RestRequestEx();
            request.Resource = "brandprofilequestions/v2/{brand_id}/by_mission/{mission_id}";
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddUrlSegment("mission_id", mission_id.ToString());

            return Sdk.ExecuteAsync<ListResult<BrandProfileQuestionResponse>>(request);
        }
        /// <summary>
        /// Targets the attribute sub-resource and returns the BrandProfileQuestionResponse form of
        /// a question, not the Info form that GetBrandProfileQuestionAsync returns.
        /// </summary>
        public Task<ItemResult<BrandProfileQuestionResponse>> GetAttribute(Guid brand_id , Guid brand_profile_question_id )
        {
            var request = new RestRequestEx();
            request.Resource = "brandprofilequestions/v2/{brand_id}/{brand_profile_question_id}/attribute";
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddUrlSegment("brand_profile_question_id", brand_profile_question_id.ToString());

            return Sdk.ExecuteAsync<ItemResult<BrandProfileQuestionResponse>>(request);
        }
        public Task<ListResult<BrandProfileQuestionValueSettings>> GetValuesByAttribute(Guid brand_id , Guid brand_profile_question_id , Guid? mission_id = null )
        {
            var request = new RestRequestEx();
            // Here the question id comes after values_by_attribute, not directly after the brand
            // id as in the other question paths.
            request.Resource = "brandprofilequestions/v2/{brand_id}/values_by_attribute/{brand_profile_question_id}";
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddUrlSegment("brand_profile_question_id", brand_profile_question_id.ToString());
            // mission_id defaults to null and is added whether or not the caller supplied one.
            request.AddParameter("mission_id", mission_id);

            return Sdk.ExecuteAsync<ListResult<BrandProfileQuestionValueSettings>>(request);
        }
        public Task<ItemResult<BrandProfileQuestionResponse>> UpdateAttributeHideShow(Guid brand_id , Guid brand_profile_question_id , bool is_hidden )
        {
            var request = new RestRequestEx(Method.PUT);
            request.Resource = "brandprofilequestions/v2/{brand_id}/{brand_profile_question_id}/UpdateAttributeHideShow";
            request.AddUrlSegment("brand_profile_question_id", brand_profile_question_id.ToString());
            request.AddUrlSegment("brand_id", brand_id.ToString());
            // The hide or show flag is sent as a parameter on a PUT with no JSON body, so no
            // question fields are resent.
            request.AddParameter("is_hidden", is_hidden);

            return Sdk.ExecuteAsync<ItemResult<BrandProfileQuestionResponse>>(request);
        }
        public Task<ItemResult<BrandProfileQuestionResponse>> UpdateAttributesAndValues(Guid brand_id , Guid brand_profile_question_id , BrandProfileQuestionInput input )
        {
            var request = new RestRequestEx(Method.PUT);
            request.Resource = "brandprofilequestions/v2/{brand_id}/{brand_profile_question_id}/UpdateAttributesAndValues";
            request.AddUrlSegment("brand_profile_question_id", brand_profile_question_id.ToString());
            request.AddUrlSegment("brand_id", brand_id.ToString());
            // Unlike UpdateAttributeHideShow, the changes go as a BrandProfileQuestionInput JSON
            // body, and the action name is part of the path.
            request.AddJsonBody(input);

            return Sdk.ExecuteAsync<ItemResult<BrandProfileQuestionResponse>>(request);
        }
    }
}
