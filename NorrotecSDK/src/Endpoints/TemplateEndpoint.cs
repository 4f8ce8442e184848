/*
 * Wraps the template routes of the REST API as one method per call, as the second half of the
 * partial TemplateEndpoint. Every method creates a fresh RestRequestEx with an HTTP verb and sets
 * a route template. It then substitutes Guid or bool values into the placeholders, adds query
 * parameters or a JSON body, and returns the task from Sdk.ExecuteAsync typed as ItemResult,
 * ListResult or ActionResult. No state is kept between calls beyond the Sdk instance. Several
 * methods share a route and differ only in verb, flag or id kind, so route strings here cannot be
 * changed one at a time.
 */
using System;
using System.Threading.Tasks;
using RestSharp;
using Norrotec.SDK.Models;

namespace Norrotec.SDK.Endpoints
{
    public partial class TemplateEndpoint : EndpointBase
    {
        /// <summary>
        /// Returns a single Models.Template from the by_config route.
        /// GetTemplateByTemplateConfigurationAsync in the TemplateInfo file uses
        /// by_templateconfiguration instead and returns a paged list of TemplateInfo.
        /// </summary>
        public Task<ItemResult<Models.Template>> GetByConfigurationAsync(Guid template_configuration_id)
        {
            var request = new RestRequestEx(Method.GET);

            request.Resource = "templates/by_config/{template_configuration_id}";
            request.AddUrlSegment("template_configuration_id", template_configuration_id.ToString());

            return Sdk.ExecuteAsync<ItemResult<Models.Template>>(request);
        }
        /// <summary>
        /// Sends the template as JSON in a PUT to the configuration's meta sub-route and returns
        /// the template as the executor deserializes it.
        /// </summary>
        public Task<ItemResult<Models.Template>> UpdateMetaAsync(Guid template_configuration_id, Models.Template template)
        {
            var request = new RestRequestEx(Method.PUT);

            request.Resource = "templates/{template_configuration_id}/meta";
            request.AddUrlSegment("template_configuration_id", template_configuration_id.ToString());
            request.AddJsonBody(template);

            return Sdk.ExecuteAsync<ItemResult<Models.Template>>(request);
        }
        /// <summary>
        /// This call is keyed by the template id, not the configuration id. The flag goes into the
        /// path through bool.ToString, so the segment reads True or False with a capital letter,
        /// e.g. templates/{id}/enable/False.
        /// </summary>
        public Task<ActionResult> EnableAsync(Guid template_id, bool enabled)
        {
            var request = new RestRequestEx(Method.POST);

            request.Resource = "templates/{template_id}/enable/{enabled}";
            request.AddUrlSegment("template_id", template_id.ToString());
            request.AddUrlSegment("enabled", enabled.ToString());

            return Sdk.ExecuteAsync<ActionResult>(request);
        }

        /// <summary>
        /// Posts the whole token array as the JSON body. AddTokens and RemoveTokens both use POST
        /// and differ only by the trailing /remove in the route, so swapping the two routes would
        /// invert the operation.
        /// </summary>
        public Task<ItemResult<Models.Template>> AddTokens(Guid template_configuration_id, TemplateToken[] tokens)
        {
            var request = new RestRequestEx(Method.POST);

            request.Resource = "templates/{template_configuration_id}/tokens";
            request.AddUrlSegment("template_configuration_id", template_configuration_id.ToString());
            request.AddJsonBody(tokens);

            return Sdk.ExecuteAsync<ItemResult<Models.Template>>(request);
        }

        public Task<ItemResult<Models.Template>> RemoveTokens(Guid template_configuration_id, TemplateToken[] tokens)
        {
            var request = new RestRequestEx(Method.POST);

            request.Resource = "templates/{template_configuration_id}/tokens/remove";
            request.AddUrlSegment("template_configuration_id", template_configuration_id.ToString());
            request.AddJsonBody(tokens);

            return Sdk.ExecuteAsync<ItemResult<Models.Template>>(request);
        }

        /// <summary>
        /// Unlike AddTokens and RemoveTokens, this sends a single TemplateToken, so the JSON body
        /// is an object rather than an array.
        /// </summary>
        public Task<ItemResult<Models.Template>> UpdateToken(Guid template_configuration_id, TemplateToken token)
        {
            var request = new RestRequestEx(Method.POST);

            request.Resource = "templates/{template_configuration_id}/tokens/update";
            request.AddUrlSegment("template_configuration_id", template_configuration_id.ToString());
            request.AddJsonBody(token);

            return Sdk.ExecuteAsync<ItemResult<Models.Template>>(request);
        }

        /// <summary>
        /// Publish is keyed by configuration id and returns the resulting Template. EnableAsync and
        /// Archive take a template id and return only an ActionResult. In all three, the flag
        /// reaches the path as True or False.
        /// </summary>
        public Task<ItemResult<Models.Template>> Publish(Guid template_configuration_id, bool enabled)
        {
            var request = new RestRequestEx(Method.POST);

            request.Resource = "templates/{template_configuration_id}/publish/{enabled}";
            request.AddUrlSegment("template_configuration_id", template_configuration_id.ToString());
            request.AddUrlSegment("enabled", enabled.ToString());

            return Sdk.ExecuteAsync<ItemResult<Models.Template>>(request);
        }
        /// <summary>
        /// Clone and ExtricateRevision post to the same clone route and differ only in the
        /// extricating parameter. Here it carries false.ToString(), which is the string False;
        /// ExtricateRevision sends True.
        /// </summary>
        public Task<ItemResult<Models.Template>> Clone(Guid template_configuration_id)
        {
            var request = new RestRequestEx(Method.POST);

            request.Resource = "templates/clone/{template_configuration_id}";
            request.AddUrlSegment("template_configuration_id", template_configuration_id.ToString());
            request.AddParameter("extricating", false.ToString());

            return Sdk.ExecuteAsync<ItemResult<Models.Template>>(request);
        }
        /// <summary>
        /// Archive has the same shape as EnableAsync: template id and flag in the path, with the
        /// flag rendered as True or False, and only an ActionResult returned.
        /// </summary>
        public Task<ActionResult> Archive(Guid template_id, bool archived)
        {
            var request = new RestRequestEx(Method.POST);

            request.Resource = "templates/{template_id}/archive/{archived}";
            request.AddUrlSegment("template_id", template_id.ToString());
            request.AddUrlSegment("archived", archived.ToString());

            return Sdk.ExecuteAsync<ActionResult>(request);
        }
        /// <summary>
        /// This is identical to Clone except that extricating is True, so editing the shared clone
        /// route affects both calls.
        /// </summary>
        public Task<ItemResult<Models.Template>> ExtricateRevision(Guid template_configuration_id)
        {
            var request = new RestRequestEx(Method.POST);

            request.Resource = "templates/clone/{template_configuration_id}";
            request.AddUrlSegment("template_configuration_id", template_configuration_id.ToString());
            request.AddParameter("extricating", true.ToString());

            return Sdk.ExecuteAsync<ItemResult<Models.Template>>(request);
        }

        /// <summary>
        /// CreateRevision and DeleteRevision share the templates/revise route and are told apart by
        /// verb. Create takes a template id while delete takes a template configuration id, so the
        /// two Guids are not interchangeable.
        /// </summary>
        public Task<ItemResult<Models.Template>> CreateRevision(Guid template_id)
        {
            var request = new RestRequestEx(Method.POST);

            request.Resource = "templates/revise/{template_id}";
            request.AddUrlSegment("template_id", template_id.ToString());

            return Sdk.ExecuteAsync<ItemResult<Models.Template>>(request);
        }
        public Task<ActionResult> DeleteRevision(Guid template_configuration_id)
        {
            var request = new RestRequestEx(Method.DELETE);

            request.Resource = "templates/revise/{template_configuration_id}";
            request.AddUrlSegment("template_configuration_id", template_configuration_id.ToString());

            return Sdk.ExecuteAsync<ActionResult>(request);
        }

        /// <summary>
        /// Posts with no body and no parameters and returns a ListResult of strings rather than an
        /// ActionResult.
        /// </summary>
        public Task<ListResult<string>> ValidateForPublish(Guid template_configuration_id)
        {
            var request = new RestRequestEx(Method.POST);

            request.Resource = "templates/{template_configuration_id}/publish_validate";
            request.AddUrlSegment("template_configuration_id", template_configuration_id.ToString());

            return Sdk.ExecuteAsync<ListResult<string>>(request);
        }

        /// <summary>
        /// Posts with no body and returns only an ActionResult, so no computed data comes back
        /// through this call.
        /// </summary>
        public Task<ActionResult> ComputeTokenUsage(Guid template_configuration_id)
        {
            var request = new RestRequestEx(Method.POST);

            request.Resource = "templates/{template_configuration_id}/compute_tokens";
            request.AddUrlSegment("template_configuration_id", template_configuration_id.ToString());

            return Sdk.ExecuteAsync<ActionResult>(request);
        }


        /// <summary>
        /// This is the broadest query on the root templates route. Paging, ordering and keyword are
        /// always added, and so are the optional configuration id, kind, access level, status and
        /// revision flag, even when they are null. verticals, categories and template_kinds are
        /// single strings passed through unchanged, and this method does not parse or split them.
        /// </summary>
        public Task<ListResult<Models.Template>> FindAdmin(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false,
                                                        Guid? template_configuration_id = null, TemplateKind? template_kind = null, 
                                                        TemplateAccessLevel? template_access_level = null, TemplateStatus? template_status = null, 
                                                        bool? has_revision = null, string verticals = "", string categories = "", string template_kinds = "")
        {
            var request = new RestRequestEx(Method.GET);

            request.Resource = "templates";

            // Per the parameter docs further down, skip is the number of items to skip and take is
            // the maximum to return. For example, skip 20 with take 10 asks for at most ten items
            // after the first twenty.
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);

            request.AddParameter("template_configuration_id", template_configuration_id);
            request.AddParameter("template_kind", template_kind);
            request.AddParameter("template_access_level", template_access_level);
            request.AddParameter("template_status", template_status);
            request.AddParameter("has_revision", has_revision);
            request.AddParameter("verticals", verticals);
            request.AddParameter("categories", categories);
            request.AddParameter("template_kinds", template_kinds);

            return Sdk.ExecuteAsync<ListResult<Models.Template>>(request);
        }
        /// <summary>
        /// Finds all visible templates for a brand
        /// </summary>
        /// <param name="brand_id">The brand identifier to find templates for.</param>
        /// <param name="skip">The number of result items to skip.</param>
        /// <param name="take">The maximum number of result items to return.</param>
        /// <param name="keyword">An optional keyword used to filter result items.</param>
        /// <param name="order_by">The property on which to order results.</param>
        /// <param name="descending">Flag indicating if the results should be in descending order as given by order_by; otherwise, <c>false</c> .</param>
        /// <param name="verticals">The optional templates verticals to find.</param>
        /// <param name="categories">The optional templates categories to find.</param>
        /// <param name="template_id_specific">The optional template identifier to make sure it is found, even if it is not normally included.</param>
        /// <returns>Task&lt;ListResult&lt;Models.Template&gt;&gt;.</returns>
        public Task<ListResult<Models.Template>> FindForBrand(Guid brand_id, int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false, string verticals = "", string categories = "", Guid? template_id_specific = null)
        {
            // The brand id goes into the path and everything else is added as a parameter.
            // template_id_specific is nullable and is added even when null.
            var request = new RestRequestEx(Method.GET);

            request.Resource = "templates/for_brand/{brand_id}";
            request.AddUrlSegment("brand_id", brand_id.ToString());

            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            request.AddParameter("verticals", verticals);
            request.AddParameter("categories", categories);
            request.AddParameter("template_id_specific", template_id_specific);

            return Sdk.ExecuteAsync<ListResult<Models.Template>>(request);
        }

        /// <summary>
        /// Finds all visible templates for a brand
        /// </summary>
        /// <param name="brand_id">The brand identifier to find templates for.</param>
        /// <param name="template_kinds">The optional templates kind to filter results as a list.</param>
        /// <param name="skip">The number of result items to skip.</param>
        /// <param name="take">The maximum number of result items to return.</param>
        /// <param name="keyword">An optional keyword used to filter result items.</param>
        /// <param name="order_by">The property on which to order results.</param>
        /// <param name="descending">Flag indicating if the results should be in descending order as given by order_by; otherwise, <c>false</c> .</param>
        /// <param name="verticals">The optional templates verticals to find.</param>
        /// <param name="categories">The optional templates categories to find.</param>
        /// <param name="cint_country_id">The optional cint api country id which the templates are restricted to.</param>
        /// <param name="template_id_specific">The optional template identifier to make sure it is found, even if it is not normally included.</param>
        /// <returns>Task&lt;ListResult&lt;Models.Template&gt;&gt;.</returns>
        public Task<ListResult<Models.Template>> FindForBrandByTemplateKind(Guid brand_id, string template_kinds, int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "", string verticals = "", string categories = "", Guid? cint_country_id = null, Guid? template_id_specific = null)
        {
            // The parameter order differs from FindForBrand. template_kinds is required and comes
            // second, and order_by precedes keyword, so positional calls copied from FindForBrand
            // would bind strings to the wrong parameters. This call is also routed under
            // templates/v2.
            var request = new RestRequestEx(Method.GET);

            request.Resource = "templates/v2/for_brand/{brand_id}/by_template_kind";

            request.AddUrlSegment("brand_id", brand_id.ToString());

            request.AddParameter("template_kinds", template_kinds);
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            request.AddParameter("verticals", verticals);
            request.AddParameter("categories", categories);
            request.AddParameter("cint_country_id", cint_country_id);            
            request.AddParameter("template_id_specific", template_id_specific);

            return Sdk.ExecuteAsync<ListResult<Models.Template>>(request);
        }
        /// <summary>
        /// Both ids go into the path, with the brand id first in both the route and the argument
        /// list.
        /// </summary>
        public Task<ItemResult<Models.Template>> GetForBrand(Guid brand_id, Guid template_id)
        {
            var request = new RestRequestEx(Method.GET);

            request.Resource = "templates/get_for_brand/{brand_id}/{template_id}";
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddUrlSegment("template_id", template_id.ToString());

            return Sdk.ExecuteAsync<ItemResult<Models.Template>>(request);
        }
        /// <summary>
        /// Only queues the export: the result is an ItemResult of DataExportRequestSlim, not file
        /// content.
        /// </summary>
        public Task<ItemResult<Models.DataExportRequestSlim>> QueueWordDocumentFromTemplate(Guid brand_id, Guid template_id)
        {
            var request = new RestRequestEx(Method.POST);

            request.Resource = "templates/queue/{brand_id}/template/{template_id}/export_word_document";
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddUrlSegment("template_id", template_id.ToString());

            return Sdk.ExecuteAsync<ItemResult<Models.DataExportRequestSlim>>(request);
        }

        /// <summary>
        ///  Deletes the translation for template by language identifier asynchronous.
        /// </summary>
        /// <param name="template_configuration_id">The template configuration identifier.</param>
        /// <param name="language_id">The language identifier.</param>
        /// <returns>Task&lt;ActionResult&gt;.</returns>
        public Task<ActionResult> DeleteTranslationForTemplateConfiguration(Guid template_configuration_id, Guid language_id)
        {
            // Uses DELETE on the language sub-route. Both Guids are path segments and no body is
            // sent.
            var request = new RestRequestEx(Method.DELETE);

            request.Resource = "templates/{template_configuration_id}/language/{language_id}";
            request.AddUrlSegment("template_configuration_id", template_configuration_id.ToString());
            request.AddUrlSegment("language_id", language_id.ToString());

            return Sdk.ExecuteAsync<ActionResult>(request);
        }
    }
}
