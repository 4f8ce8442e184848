/*
 * Exposes the brand-type resource through one repeated pattern: create a RestRequestEx, set the
 * resource template, fill segments and parameters, and return the task from Sdk.ExecuteAsync.
 * Besides get, keyword listing, create, full update and delete, it offers a priority call that
 * puts both the id and the new priority in the path of a POST with no body. Nothing is cached on
 * the instance, so each call is independent of the others.
 */
using System;
using System.Threading.Tasks;
using RestSharp;
using Norrotec.SDK.Models;

namespace Norrotec.SDK.Endpoints
{
    public class BrandTypeEndpoint : EndpointBase
    {
        public BrandTypeEndpoint(NorrotecSDK api)
            : base(api)
        {
        }        

        /// <summary>
        /// Get BrandType 
        /// </summary>
        /// <param name="brand_type_id">brand_type_id</param>
        public Task<ItemResult<BrandTypeInfo>> GetBrandTypeAsync(Guid brand_type_id)
        {
            var request = new RestRequestEx(Method.GET);
            // The template placeholder and the AddUrlSegment name must stay identical, because
            // substitution is by name.
            request.Resource = "brandtypes/{brand_type_id}";
            request.AddUrlSegment("brand_type_id", brand_type_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<BrandTypeInfo>>(request);
        }

        /// <summary>
        /// Get BrandType Listings
        /// </summary>
        /// <param name="skip">skip</param>
        /// <param name="take">take</param>
        /// <param name="keyword">keyword</param>
        /// <param name="order_by">order_by</param>
        /// <param name="descending">descending</param>
        public Task<ListResult<BrandTypeInfo>> Find(
            int skip = 0,
            int take = 10,
            string keyword = "",
            string order_by = "",
            bool descending = false)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "brandtypes";
            // This listing has only paging, sort and keyword, with no id filters, and all five
            // values are sent even when left at their defaults.
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            return Sdk.ExecuteAsync<ListResult<BrandTypeInfo>>(request);
        }

        /// <summary>
        /// Create a new BrandType
        /// </summary>
        /// <param name="brandtype">BrandType to be created</param>
        public Task<ItemResult<BrandTypeInfo>> CreateBrandTypeAsync(BrandTypeInfo brandtype)
        {
            var request = new RestRequestEx(Method.POST);
            // Creation posts the serialized BrandTypeInfo to the collection path with no id in the
            // URL.
            request.Resource = "brandtypes";
            request.AddJsonBody(brandtype);
            return Sdk.ExecuteAsync<ItemResult<BrandTypeInfo>>(request);
        }

        /// <summary>
        /// Update a BrandType
        /// </summary>
        /// <param name="brand_type_id">BrandType ID</param>
        /// <param name="brandtype">BrandType to be updated</param>
        public Task<ItemResult<BrandTypeInfo>> UpdateBrandTypeAsync(Guid brand_type_id, BrandTypeInfo brandtype)
        {
            var request = new RestRequestEx(Method.PUT);
            request.Resource = "brandtypes/{brand_type_id}";
            // The path id selects the record while the JSON body is the replacement; no check here
            // ties an id inside brandtype to brand_type_id.
            request.AddUrlSegment("brand_type_id", brand_type_id.ToString());
            request.AddJsonBody(brandtype);
            return Sdk.ExecuteAsync<ItemResult<BrandTypeInfo>>(request);
        }

        /// <summary>
        /// Update a BrandType Priority
        /// </summary>
        /// <param name="brand_type_id">BrandType ID</param>
        /// <param name="priority">Priority</param>
        public Task<ActionResult> UpdateBrandTypePriorityAsync(Guid brand_type_id, int priority)
        {
            // Priority is changed by this bodiless POST rather than by the PUT above, so it can be
            // set without resending the whole BrandTypeInfo.
            var request = new RestRequestEx(Method.POST);
            request.Resource = "brandtypes/{brand_type_id}/update_priority/{priority}";
            request.AddUrlSegment("brand_type_id", brand_type_id.ToString());
            // priority is formatted with int.ToString(), so for brand type G and priority 3 the
            // path is brandtypes/G/update_priority/3. No range check is made, so zero and negative
            // values are sent as given.
            request.AddUrlSegment("priority", priority.ToString());
            return Sdk.ExecuteAsync<ActionResult>(request);
        }

        /// <summary>
        /// Delete a BrandType
        /// </summary>
        /// <param name="brand_type_id">BrandType ID</param>
        public Task<ActionResult> DeleteBrandTypeAsync(Guid brand_type_id)
        {
            var request = new RestRequestEx(Method.DELETE);
            request.Resource = "brandtypes/{brand_type_id}";
            request.AddUrlSegment("brand_type_id", brand_type_id.ToString());
            // Deletion yields only an ActionResult and no record.
            return Sdk.ExecuteAsync<ActionResult>(request);
        }
    }
}
