/*
 * Wraps the brandindustries resource. Each method creates a new RestRequestEx, sets the verb and a
 * relative path, and substitutes Guid or int values into path placeholders. It then adds paging
 * query parameters or a JSON body and returns Sdk.ExecuteAsync's task, typed to ItemResult,
 * ListResult or ActionResult. Records are read singly by id or listed by brand or by industry.
 * Create and update send a BrandIndustryInfo body, while priority changes through a separate POST
 * that carries its values only in the path. No fields are declared, so each call works on its own
 * request.
 */
using System;
using System.Threading.Tasks;
using RestSharp;
using Norrotec.SDK.Models;

namespace Norrotec.SDK.Endpoints
{
    public class BrandIndustryEndpoint : EndpointBase
    {

        /// <summary>
        /// Forwards the NorrotecSDK instance to EndpointBase; the Sdk member used by every method
        /// below is inherited from it.
        /// </summary>
        public BrandIndustryEndpoint(NorrotecSDK api) : base(api)
        {
        }
		
        /// <summary>
        /// Gets the brand industry info
        /// </summary>
        public Task<ItemResult<BrandIndustryInfo>> GetBrandIndustryAsync(System.Guid brand_industry_id)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "brandindustries/{brand_industry_id}";
            // The Guid is written in its hyphenated ToString form in place of {brand_industry_id},
            // giving brandindustries/ followed by that id.
            request.AddUrlSegment("brand_industry_id", brand_industry_id.ToString());
			
            return Sdk.ExecuteAsync<ItemResult<BrandIndustryInfo>>(request);
        }
		
        /// <summary>
        /// Gets brand industry records by brand
        /// </summary>
        public Task<ListResult<BrandIndustryInfo>> GetBrandIndustryByBrandAsync(System.Guid brand_id,int skip = 0,int take = 10,string order_by = "",bool descending = false)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "brandindustries/by_brand/{brand_id}";
            request.AddUrlSegment("brand_id", brand_id.ToString());
			
            // All four paging values are added even at their defaults, so passing only brand_id
            // still sends skip 0 and take 10 in the query string.
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            return Sdk.ExecuteAsync<ListResult<BrandIndustryInfo>>(request);
        }
		
        /// <summary>
        /// Gets brand industry records by industry
        /// </summary>
        public Task<ListResult<BrandIndustryInfo>> GetBrandIndustryByIndustryAsync(System.Guid industry_id,int skip = 0,int take = 10,string order_by = "",bool descending = false)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "brandindustries/by_industry/{industry_id}";
            // Mirrors the by-brand lookup; only the by_industry path segment and the id placed in
            // it differ.
            request.AddUrlSegment("industry_id", industry_id.ToString());
			
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            return Sdk.ExecuteAsync<ListResult<BrandIndustryInfo>>(request);
        }
		
        /// <summary>
        /// Create a new instance of brand industry record
        /// </summary>
        public Task<ItemResult<BrandIndustryInfo>> CreateBrandIndustryAsync(BrandIndustryInfo brandindustry)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "brandindustries";
			
            // No id goes in the path; the whole BrandIndustryInfo is serialized as JSON and posted
            // to the collection path.
            request.AddJsonBody(brandindustry);
            return Sdk.ExecuteAsync<ItemResult<BrandIndustryInfo>>(request);
        }
		
        /// <summary>
        /// Updates the existing brand industry record
        /// </summary>
        public Task<ItemResult<BrandIndustryInfo>> UpdateBrandIndustryAsync(System.Guid brand_industry_id ,BrandIndustryInfo brandindustry)
        {
            var request = new RestRequestEx(Method.PUT);
            request.Resource = "brandindustries/{brand_industry_id}";
            request.AddUrlSegment("brand_industry_id", brand_industry_id.ToString());
			
            request.AddJsonBody(brandindustry);
            return Sdk.ExecuteAsync<ItemResult<BrandIndustryInfo>>(request);
        }
		
        /// <summary>
        /// Updates an instance of a brand industry priority
        /// </summary>
        public Task<ActionResult> UpdateBrandIndustryPriorityAsync(System.Guid brand_industry_id, int priority)
        {
            var request = new RestRequestEx(Method.POST);
            // Both values travel in the path and no body is sent. With priority 3, the resource
            // becomes brandindustries/<id>/update_priority/3, and the reply is only an
            // ActionResult, not the updated record.
            request.Resource = "brandindustries/{brand_industry_id}/update_priority/{priority}";
            request.AddUrlSegment("brand_industry_id", brand_industry_id.ToString());
            request.AddUrlSegment("priority", priority.ToString());
			
            return Sdk.ExecuteAsync<ActionResult>(request);
        }
		
        /// <summary>
        /// Deletres a brand industry record
        /// </summary>
        public Task<ActionResult> DeleteBrandIndustryAsync(System.Guid brand_industry_id)
        {
            var request = new RestRequestEx(Method.DELETE);
            request.Resource = "brandindustries/{brand_industry_id}";
            // Deletion likewise needs only the id in the path and returns an ActionResult, like
            // the priority call.
            request.AddUrlSegment("brand_industry_id", brand_industry_id.ToString());
			
            return Sdk.ExecuteAsync<ActionResult>(request);
        }
		
    }
}
