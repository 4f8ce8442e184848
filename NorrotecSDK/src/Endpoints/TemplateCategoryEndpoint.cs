/*
 * Wraps the template-category routes as typed calls that take no brand id, so a category is
 * addressed by its own Guid alone under templatecategories. Each request method builds a new
 * RestRequestEx and fills {template_category_id}, adds query values, or attaches a JSON body. It
 * then returns the task from the inherited Sdk executor without awaiting it. Single reads and
 * writes come back as ItemResult, the search as ListResult, and delete as ActionResult.
 */
using System;
using System.Threading.Tasks;
using RestSharp;
using Norrotec.SDK.Models;
using Norrotec.SDK.Models.Requests;
using Norrotec.SDK.Models.Responses;
using FileIO = System.IO.File;

namespace Norrotec.SDK.Endpoints
{
    public class TemplateCategoryEndpoint : EndpointBase
    {
        public TemplateCategoryEndpoint(NorrotecSDK api) :
            base(api)
        {

        }

        /// <summary>
        /// Function to get a templatecategory.
        /// </summary>
        public Task<ItemResult<TemplateCategoryInfo>> GetTemplateCategoryAsync(Guid template_category_id)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "templatecategories/{template_category_id}";
            // The id is written as a hyphenated Guid string in place of {template_category_id}.
            request.AddUrlSegment("template_category_id", template_category_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<TemplateCategoryInfo>>(request);
        }

        /// <summary>
        /// Function to get templatecategory list.
        /// </summary>
        public Task<ListResult<TemplateCategoryInfo>> Find(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "templatecategories";
            // With the defaults, skip=0 and take=10 ask for the first ten categories; skip=10
            // would ask for the next ten.
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            // keyword is added even when empty, because the method does not leave out blank
            // values.
            request.AddParameter("keyword", keyword);
            return Sdk.ExecuteAsync<ListResult<TemplateCategoryInfo>>(request);
        }

        public Task<ItemResult<TemplateCategoryInfo>> CreateTemplateCategoryAsync(TemplateCategoryInfo templatecategory)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "templatecategories";
            // Create posts to the bare collection path; no id is passed, and the JSON body alone
            // describes the new category.
            request.AddJsonBody(templatecategory);
            return Sdk.ExecuteAsync<ItemResult<TemplateCategoryInfo>>(request);
        }

        public Task<ItemResult<TemplateCategoryInfo>> UpdateTemplateCategoryAsync(Guid template_category_id, TemplateCategoryInfo templatecategory)
        {
            var request = new RestRequestEx(Method.PUT);
            request.Resource = "templatecategories/{template_category_id}";
            // The path id decides which category is addressed; the body carries the new values.
            request.AddUrlSegment("template_category_id", template_category_id.ToString());
            request.AddJsonBody(templatecategory);
            return Sdk.ExecuteAsync<ItemResult<TemplateCategoryInfo>>(request);
        }

        public Task<ActionResult> DeleteTemplateCategoryAsync(Guid template_category_id)
        {
            var request = new RestRequestEx(Method.DELETE);
            request.Resource = "templatecategories/{template_category_id}";
            request.AddUrlSegment("template_category_id", template_category_id.ToString());
            return Sdk.ExecuteAsync<ActionResult>(request);
        }
    }
}
