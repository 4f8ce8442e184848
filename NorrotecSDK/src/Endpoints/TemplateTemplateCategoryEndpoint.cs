/*
 * Exposes async REST calls for template template category records. A record can be fetched by its
 * own id or listed from either side, by template id or by template category id. Both list methods
 * share the same paging and sort parameters. Each method builds an independent RestRequestEx,
 * fills the braced placeholders with hyphenated Guid text, and returns the task from
 * Sdk.ExecuteAsync without awaiting it. No fields are shared, so the calls can run in any order.
 */
using Norrotec.SDK.Models;
using System;
using System.Threading.Tasks;
using RestSharp;

namespace Norrotec.SDK.Endpoints
{
    public class TemplateTemplateCategoryEndpoint : EndpointBase
    {
        public TemplateTemplateCategoryEndpoint(NorrotecSDK api) : base(api)
        {
        }

        /// <summary>
        /// The record's own id fills the long placeholder. Its name must match the AddUrlSegment
        /// key exactly.
        /// </summary>
        public Task<ItemResult<TemplateTemplateCategoryInfo>> GetTemplateTemplateCategoryAsync(Guid template_template_category_id)
        {
            var request = new RestRequestEx( Method.GET);
            request.Resource = "templatetemplatecategories/{template_template_category_id}";
            request.AddUrlSegment("template_template_category_id", template_template_category_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<TemplateTemplateCategoryInfo>>(request);
        }
        /// <summary>
        /// Lists records for one template. The template id goes in the path, and skip, take,
        /// order_by and descending are added as passed, with defaults of 0, 10, empty and false.
        /// Nothing is validated on this side.
        /// </summary>
        public Task<ListResult<TemplateTemplateCategoryInfo>> GetTemplateTemplateCategoryByTemplateAsync(Guid template_id,int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx( Method.GET);
            request.Resource = "templatetemplatecategories/by_template/{template_id}";
            request.AddUrlSegment("template_id", template_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            return Sdk.ExecuteAsync<ListResult<TemplateTemplateCategoryInfo>>(request);
        }
        /// <summary>
        /// The route text by_templatecategory has no underscore inside it, unlike the placeholder
        /// name template_category_id. Both strings must be kept as written. Apart from the path,
        /// the paging parameters are the same as in the by-template list.
        /// </summary>
        public Task<ListResult<TemplateTemplateCategoryInfo>> GetTemplateTemplateCategoryByTemplateCategoryAsync(Guid template_category_id,int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx( Method.GET);
            request.Resource = "templatetemplatecategories/by_templatecategory/{template_category_id}";
            request.AddUrlSegment("template_category_id", template_category_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            return Sdk.ExecuteAsync<ListResult<TemplateTemplateCategoryInfo>>(request);
        }
        /// <summary>
        /// Creation posts the whole object as the JSON body to the collection root.
        /// </summary>
        public Task<ItemResult<TemplateTemplateCategoryInfo>> CreateTemplateTemplateCategoryAsync(TemplateTemplateCategoryInfo templatetemplatecategory)
        {
            var request = new RestRequestEx( Method.POST);
            request.Resource = "templatetemplatecategories";
            request.AddJsonBody(templatetemplatecategory);
            return Sdk.ExecuteAsync<ItemResult<TemplateTemplateCategoryInfo>>(request);
        }
        /// <summary>
        /// The path id picks the record to replace, and the body holds the new values. Nothing here
        /// checks that they match.
        /// </summary>
        public Task<ItemResult<TemplateTemplateCategoryInfo>> UpdateTemplateTemplateCategoryAsync(Guid template_template_category_id,TemplateTemplateCategoryInfo templatetemplatecategory)
        {
            var request = new RestRequestEx( Method.PUT);
            request.Resource = "templatetemplatecategories/{template_template_category_id}";
            request.AddUrlSegment("template_template_category_id", template_template_category_id.ToString());
            request.AddJsonBody(templatetemplatecategory);
            return Sdk.ExecuteAsync<ItemResult<TemplateTemplateCategoryInfo>>(request);
        }
        /// <summary>
        /// Deletion sends just the path id and reads an ActionResult.
        /// </summary>
        public Task<ActionResult> DeleteTemplateTemplateCategoryAsync(Guid template_template_category_id)
        {
            var request = new RestRequestEx( Method.DELETE);
            request.Resource = "templatetemplatecategories/{template_template_category_id}";
            request.AddUrlSegment("template_template_category_id", template_template_category_id.ToString());
            return Sdk.ExecuteAsync<ActionResult>(request);
        }
    }
}
