/*
 * Covers industry titles, which are linked to an industry. Besides lookup, create, update and
 * delete, titles can be searched with an optional industry filter or listed for one industry
 * through a dedicated path. Each method assembles a single RestRequestEx and returns the Task from
 * Sdk.ExecuteAsync. The result is an ItemResult for one title, a ListResult for pages and an
 * ActionResult for deletion.
 */
using RestSharp;
using System;
using System.Threading.Tasks;
using Norrotec.SDK.Models;

namespace Norrotec.SDK.Endpoints
{
    public class IndustryTitleEndpoint : EndpointBase
    {
        public IndustryTitleEndpoint(NorrotecSDK api) : base(api) { }

        public Task<ItemResult<IndustryTitleInfo>> GetIndustryTitleAsync(Guid industry_title_id)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "industrytitles/{industry_title_id}";
            request.AddUrlSegment("industry_title_id", industry_title_id.ToString());

            return Sdk.ExecuteAsync<ItemResult<IndustryTitleInfo>>(request);
        }
        /// <summary>
        /// The optional industry_id narrows the keyword search and is added even when null. This
        /// differs from GetIndustryTitleByIndustryAsync, where the industry id is required and sits
        /// in the path.
        /// </summary>
        public Task<ListResult<IndustryTitleInfo>> Find(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false, Guid? industry_id = null)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "industrytitles";
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            request.AddParameter("industry_id", industry_id);

            return Sdk.ExecuteAsync<ListResult<IndustryTitleInfo>>(request);
        }
        /// <summary>
        /// Lists the titles of one industry. Paging and ordering work as in Find, but no keyword
        /// parameter is sent.
        /// </summary>
        public Task<ListResult<IndustryTitleInfo>> GetIndustryTitleByIndustryAsync(Guid industry_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "industrytitles/by_industry/{industry_id}";
            request.AddUrlSegment("industry_id", industry_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);

            return Sdk.ExecuteAsync<ListResult<IndustryTitleInfo>>(request);
        }
        /// <summary>
        /// Sends a POST with the title as the JSON body. Nothing in the path ties the new title to
        /// an industry, so any such link must come from the object itself.
        /// </summary>
        public Task<ItemResult<IndustryTitleInfo>> CreateIndustryTitleAsync(IndustryTitleInfo industrytitle)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "industrytitles";
            request.AddJsonBody(industrytitle);

            return Sdk.ExecuteAsync<ItemResult<IndustryTitleInfo>>(request);
        }
        /// <summary>
        /// Sends a PUT to the title's path with the object as the JSON body. The path id and any id
        /// in the body are sent separately and not compared here.
        /// </summary>
        public Task<ItemResult<IndustryTitleInfo>> UpdateIndustryTitleAsync(Guid industry_title_id, IndustryTitleInfo industrytitle)
        {
            var request = new RestRequestEx(Method.PUT);
            request.Resource = "industrytitles/{industry_title_id}";
            request.AddUrlSegment("industry_title_id", industry_title_id.ToString());
            request.AddJsonBody(industrytitle);

            return Sdk.ExecuteAsync<ItemResult<IndustryTitleInfo>>(request);
        }
        /// <summary>
        /// Deletes by id with only the path segment set, and returns an ActionResult rather than
        /// the removed title.
        /// </summary>
        public Task<ActionResult> DeleteIndustryTitleAsync(Guid industry_title_id)
        {
            var request = new RestRequestEx(Method.DELETE);
            request.Resource = "industrytitles/{industry_title_id}";
            request.AddUrlSegment("industry_title_id", industry_title_id.ToString());

            return Sdk.ExecuteAsync<ActionResult>(request);
        }
    }
}
