using System;
using RestSharp;
using System.Threading.Tasks;
using Norrotec.SDK.Models;
using Norrotec.SDK.Enums.V1;
using Newtonsoft.Json.Linq;

namespace Norrotec.SDK.Endpoints
{
    /// <summary>
    /// Partner 
    /// </summary>
    public class PartnerEndpoint : EndpointBase
    { 
        /// <summary>
        /// Partners can be listed either through Find with an optional brand filter or through the
        /// brand-scoped path.
        /// </summary>
        public PartnerEndpoint(NorrotecSDK api) : base(api) { }

        #region Calls

        /// <summary>
        /// Gets an existing partner
        /// </summary>
        /// <param name="partner_id">The partner id</param>
        public Task<ItemResult<PartnerInfo>> GetPartnerAsync(System.Guid partner_id)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "partners/{partner_id}";
            request.AddUrlSegment("partner_id", partner_id.ToString());
            
            return Sdk.ExecuteAsync<ItemResult<PartnerInfo>>(request);
        }

        /// <summary>
        /// Gets a list of existing partners
        /// </summary>
        /// <param name="skip">How many records to skip</param>
        /// <param name="take">How many records to take</param>
        /// <param name="keyword">The keyword to search</param>
        /// <param name="order_by">What properties to order by</param>
        /// <param name="descending">Descending or ascending order</param>
        /// <param name="brand_id">The brand id</param>
        public Task<ListResult<PartnerInfo>> Find(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false, Guid? brand_id = null)
        {
            // Find sends all filters as query values rather than path segments.
            var request = new RestRequestEx(Method.GET);
            request.Resource = "partners";
            
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            // brand_id is nullable here; null is passed to AddParameter as is, while a set value
            // filters by that brand.
            request.AddParameter("brand_id", brand_id);
            
            return Sdk.ExecuteAsync<ListResult<PartnerInfo>>(request);
        }

        /// <summary>
        /// Gets a list of existing partners
        /// </summary>
        /// <param name="brand_id">The brand id</param>
        /// <param name="skip">How many records to skip</param>
        /// <param name="take">How many records to take</param>
        /// <param name="order_by">What properties to order by</param>
        /// <param name="descending">Descending or ascending order</param>
        public Task<ListResult<PartnerInfo>> GetPartnerByBrandAsync(System.Guid brand_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "partners/by_brand/{brand_id}";
            // Here the brand is required and placed in the path, unlike the optional brand filter
            // in Find.
            request.AddUrlSegment("brand_id", brand_id.ToString());
            
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            
            return Sdk.ExecuteAsync<ListResult<PartnerInfo>>(request);
        }

        /// <summary>
        /// Creates a new partner
        /// </summary>
        /// <param name="partner">The partner object</param>
        public Task<ItemResult<PartnerInfo>> CreatePartnerAsync(PartnerInfo partner)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "partners";
            
            // The partner object is serialized whole as the JSON body.
            request.AddJsonBody(partner);
            
            return Sdk.ExecuteAsync<ItemResult<PartnerInfo>>(request);
        }

        /// <summary>
        /// Updates a new partner
        /// </summary>
        /// <param name="partner_id">Partner id</param>
        /// <param name="partner">The partner object</param>
        public Task<ItemResult<PartnerInfo>> UpdatePartnerAsync(System.Guid partner_id, PartnerInfo partner)
        {
            var request = new RestRequestEx(Method.PUT);
            request.Resource = "partners/{partner_id}";
            request.AddUrlSegment("partner_id", partner_id.ToString());
            
            request.AddJsonBody(partner);
            
            return Sdk.ExecuteAsync<ItemResult<PartnerInfo>>(request);
        }

        /// <summary>
        /// Deletes a partner
        /// </summary>
        /// <param name="partner_id">The partner id</param>
        public Task<ActionResult> DeletePartnerAsync(System.Guid partner_id)
        {
            var request = new RestRequestEx(Method.DELETE);
            request.Resource = "partners/{partner_id}";
            // Deleting uses the partner id alone; no brand id is part of this path.
            request.AddUrlSegment("partner_id", partner_id.ToString());
            
            return Sdk.ExecuteAsync<ActionResult>(request);
        }
        #endregion

    }
}
