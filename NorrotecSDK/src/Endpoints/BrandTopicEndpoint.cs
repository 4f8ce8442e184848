/*
 * Turns the brand-topic resource of a REST service into typed calls. Each public method builds a
 * new RestRequestEx, fills the path placeholders and parameters from its arguments, and hands the
 * request to the inherited Sdk's ExecuteAsync, returning that task without awaiting it. Single
 * records come back as ItemResult<BrandTopicInfo>, listings as ListResult<BrandTopicInfo>, and
 * deletion as a bare ActionResult. No request object outlives its call, so the methods share only
 * what EndpointBase holds and can be called in any order.
 */
using System;
using System.Threading.Tasks;
using RestSharp;
using Norrotec.SDK.Models;

namespace Norrotec.SDK.Endpoints
{
    /// <summary>
    /// Keeps no per-call state of its own, so one instance can issue any number of requests,
    /// including overlapping ones.
    /// </summary>
    public class BrandTopicEndpoint : EndpointBase
    {
        /// <summary>
        /// Forwards api unchanged to EndpointBase and does no other setup.
        /// </summary>
        public BrandTopicEndpoint(NorrotecSDK api)
            : base(api)
        {
        }        

        /// <summary>
        /// Get BrandTopic 
        /// </summary>
        /// <param name="brand_topic_id">brand_topic_id</param>
        public Task<ItemResult<BrandTopicInfo>> GetBrandTopicAsync(Guid brand_topic_id)
        {
            var request = new RestRequestEx(Method.GET);
            // The {brand_topic_id} placeholder is filled by name through AddUrlSegment, so the
            // template text and the segment name below must match exactly or the braces stay in
            // the path.
            request.Resource = "brandtopics/{brand_topic_id}";
            // Guid.ToString() gives the hyphenated 36-character form, so the path becomes
            // brandtopics/xxxxxxxx-xxxx-xxxx-xxxx-xxxxxxxxxxxx.
            request.AddUrlSegment("brand_topic_id", brand_topic_id.ToString());
            // The method is not async, so an exception raised while the request is being built is
            // thrown directly to the caller rather than stored in the returned task.
            return Sdk.ExecuteAsync<ItemResult<BrandTopicInfo>>(request);
        }

        /// <summary>
        /// Get BrandTopic Listings
        /// </summary>
        /// <param name="skip">skip</param>
        /// <param name="take">take</param>
        /// <param name="keyword">keyword</param>
        /// <param name="order_by">order_by</param>
        /// <param name="descending">descending</param>
        /// <param name="brand_id">brand_id</param>
        /// <param name="topic_id">topic_id</param>
        public Task<ListResult<BrandTopicInfo>> Find(
            int skip = 0,
            int take = 10,
            string keyword = "",
            string order_by = "",
            bool descending = false,
            Guid? brand_id = null,
            Guid? topic_id = null)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "brandtopics";
            // Every filter is added whether or not the caller set it. Called with no arguments,
            // the request still carries skip 0, take 10, descending false, both strings and both
            // Guid? filters as null.
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            // brand_id and topic_id can be combined with each other and with keyword here, whereas
            // the by_brand and by_topic methods below take one required id in the path and no
            // keyword.
            request.AddParameter("brand_id", brand_id);
            request.AddParameter("topic_id", topic_id);
            return Sdk.ExecuteAsync<ListResult<BrandTopicInfo>>(request);
        }

        /// <summary>
        /// Get BrandTopic Listings by brand
        /// </summary>
        /// <param name="brand_id">brand_id</param>
        /// <param name="skip">skip</param>
        /// <param name="take">take</param>
        /// <param name="order_by">order_by</param>
        /// <param name="descending">descending</param>
        public Task<ListResult<BrandTopicInfo>> GetBrandTopicByBrandAsync(
            Guid brand_id,
            int skip = 0,
            int take = 10,
            string order_by = "",
            bool descending = false)
        {
            var request = new RestRequestEx(Method.GET);
            // The brand id is a required path segment here instead of an optional parameter, so
            // this route cannot be called without a brand.
            request.Resource = "brandtopics/by_brand/{brand_id}";
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            return Sdk.ExecuteAsync<ListResult<BrandTopicInfo>>(request);
        }

        /// <summary>
        /// Get BrandTopic Listings by topic
        /// </summary>
        /// <param name="topic_id">topic_id</param>
        /// <param name="skip">skip</param>
        /// <param name="take">take</param>
        /// <param name="order_by">order_by</param>
        /// <param name="descending">descending</param>
        public Task<ListResult<BrandTopicInfo>> GetBrandTopicByTopicAsync(
            Guid topic_id,
            int skip = 0,
            int take = 10,
            string order_by = "",
            bool descending = false)
        {
            var request = new RestRequestEx(Method.GET);
            // Mirrors the by-brand listing, keyed by topic_id in the path.
            request.Resource = "brandtopics/by_topic/{topic_id}";
            request.AddUrlSegment("topic_id", topic_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            return Sdk.ExecuteAsync<ListResult<BrandTopicInfo>>(request);
        }

        /// <summary>
        /// Create a new BrandTopic
        /// </summary>
        /// <param name="brandtopic">BrandTopic to be created</param>
        public Task<ItemResult<BrandTopicInfo>> CreateBrandTopicAsync(BrandTopicInfo brandtopic)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "brandtopics";
            // No id goes into the path; the new record is described entirely by the BrandTopicInfo
            // serialized as the JSON body.
            request.AddJsonBody(brandtopic);
            return Sdk.ExecuteAsync<ItemResult<BrandTopicInfo>>(request);
        }

        /// <summary>
        /// Update a BrandTopic
        /// </summary>
        /// <param name="brand_topic_id">BrandTopic ID</param>
        /// <param name="brandtopic">BrandTopic to be updated</param>
        public Task<ItemResult<BrandTopicInfo>> UpdateBrandTopicAsync(Guid brand_topic_id, BrandTopicInfo brandtopic)
        {
            var request = new RestRequestEx(Method.PUT);
            request.Resource = "brandtopics/{brand_topic_id}";
            // The path id picks the record and the body carries the new contents; nothing here
            // checks that any id inside brandtopic agrees with brand_topic_id.
            request.AddUrlSegment("brand_topic_id", brand_topic_id.ToString());
            request.AddJsonBody(brandtopic);
            return Sdk.ExecuteAsync<ItemResult<BrandTopicInfo>>(request);
        }

        /// <summary>
        /// Delete a BrandTopic
        /// </summary>
        /// <param name="brand_topic_id">BrandTopic ID</param>
        public Task<ActionResult> DeleteBrandTopicAsync(Guid brand_topic_id)
        {
            var request = new RestRequestEx(Method.DELETE);
            request.Resource = "brandtopics/{brand_topic_id}";
            request.AddUrlSegment("brand_topic_id", brand_topic_id.ToString());
            // Only an ActionResult comes back, so the deleted record is not available afterwards
            // from this call.
            return Sdk.ExecuteAsync<ActionResult>(request);
        }
    }
}
