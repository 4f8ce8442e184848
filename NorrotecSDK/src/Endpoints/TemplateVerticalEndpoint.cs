/*
 * Wraps template vertical records in async REST calls: fetch by id, list by template, list by
 * vertical, create, update and delete. Each method constructs a fresh RestRequestEx, substitutes
 * its path placeholder with the Guid's hyphenated text, and adds paging parameters or a JSON body.
 * It then returns the task from Sdk.ExecuteAsync unawaited. The methods share no state.
 */
using Norrotec.SDK.Models;
using System;
using System.Threading.Tasks;
using RestSharp;

namespace Norrotec.SDK.Endpoints
{
    public class TemplateVerticalEndpoint : EndpointBase
    {
        public TemplateVerticalEndpoint(NorrotecSDK api) : base(api)
        {
        }

        /// <summary>
        /// The record id replaces {template_vertical_id} in the resource before the GET is sent.
        /// </summary>
        public Task<ItemResult<TemplateVerticalInfo>> GetTemplateVerticalAsync(Guid template_vertical_id)
        {
            var request = new RestRequestEx( Method.GET);
            request.Resource = "templateverticals/{template_vertical_id}";
            request.AddUrlSegment("template_vertical_id", template_vertical_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<TemplateVerticalInfo>>(request);
        }
        /// <summary>
        /// Lists records for one template. Paging and sorting go as named parameters with defaults
        /// of 0, 10, an empty order_by and false. For example, skip 10 with take 5 passes exactly
        /// 10 and 5.
        /// </summary>
        public Task<ListResult<TemplateVerticalInfo>> GetTemplateVerticalByTemplateAsync(Guid template_id,int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx( Method.GET);
            request.Resource = "templateverticals/by_template/{template_id}";
            request.AddUrlSegment("template_id", template_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            return Sdk.ExecuteAsync<ListResult<TemplateVerticalInfo>>(request);
        }
        /// <summary>
        /// This mirrors the by-template list, but the vertical id fills a by_vertical path. All
        /// four paging values are sent unchecked in the same way.
        /// </summary>
        public Task<ListResult<TemplateVerticalInfo>> GetTemplateVerticalByVerticalAsync(Guid vertical_id,int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx( Method.GET);
            request.Resource = "templateverticals/by_vertical/{vertical_id}";
            request.AddUrlSegment("vertical_id", vertical_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            return Sdk.ExecuteAsync<ListResult<TemplateVerticalInfo>>(request);
        }
        /// <summary>
        /// Posts the object as JSON to the collection root, with no id in the path.
        /// </summary>
        public Task<ItemResult<TemplateVerticalInfo>> CreateTemplateVerticalAsync(TemplateVerticalInfo templatevertical)
        {
            var request = new RestRequestEx( Method.POST);
            request.Resource = "templateverticals";
            request.AddJsonBody(templatevertical);
            return Sdk.ExecuteAsync<ItemResult<TemplateVerticalInfo>>(request);
        }
        /// <summary>
        /// The id goes in the path and the values in the body. They are not cross-checked here.
        /// </summary>
        public Task<ItemResult<TemplateVerticalInfo>> UpdateTemplateVerticalAsync(Guid template_vertical_id,TemplateVerticalInfo templatevertical)
        {
            var request = new RestRequestEx( Method.PUT);
            request.Resource = "templateverticals/{template_vertical_id}";
            request.AddUrlSegment("template_vertical_id", template_vertical_id.ToString());
            request.AddJsonBody(templatevertical);
            return Sdk.ExecuteAsync<ItemResult<TemplateVerticalInfo>>(request);
        }
        /// <summary>
        /// Only the path id is sent, and the reply is read as an ActionResult.
        /// </summary>
        public Task<ActionResult> DeleteTemplateVerticalAsync(Guid template_vertical_id)
        {
            var request = new RestRequestEx( Method.DELETE);
            request.Resource = "templateverticals/{template_vertical_id}";
            request.AddUrlSegment("template_vertical_id", template_vertical_id.ToString());
            return Sdk.ExecuteAsync<ActionResult>(request);
        }
    }
}
