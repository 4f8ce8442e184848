/*
 * Wraps the routes for template configuration actions. These items are created under a template
 * configuration and carry a priority. Each request method builds a new RestRequestEx and fills its
 * path placeholders from Guid, string or int arguments. It adds query values or a JSON body, then
 * returns the task from the inherited Sdk executor without awaiting it. Actions are looked up by
 * their own id, by configuration, by configuration plus locale, by brand plus configuration, or by
 * modifying user. Copying, reordering and token preview are separate POST routes.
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
    public class TemplateConfigurationActionEndpoint : EndpointBase
    {
        /// <summary>
        /// Function to create a copy of the given action.
        /// Will create a new action, with the same properties as
        /// the action with the given Id.
        /// </summary>
        public Task<ItemResult<TemplateConfigurationAction>> CopyAction(Guid template_configuration_action_id)
        {
            // Copy is a POST with no body; the source action id in the path is its only input, and
            // the returned ItemResult holds the new action.
            var request = new RestRequestEx(Method.POST);
            request.Resource = "templateconfigurationactions/{template_configuration_action_id}/copy";
            request.AddUrlSegment("template_configuration_action_id", template_configuration_action_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<TemplateConfigurationAction>>(request);
        }

        /// <summary>
        /// Function to get template configuration actions that all steps should have
        /// access to.
        /// </summary>
        public Task<ListResult<TemplateConfigurationAction>> GetForTemplatePipingAsync(Guid template_configuration_id, int current_priority = - 1, string order_by = "", bool descending = false, string pipe_data_kinds = null, Guid? template_configuration_action_id = null, StepKind? step_kind = null)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "templateconfigurationactions/for_template_piping/{template_configuration_id}";
            request.AddUrlSegment("template_configuration_id", template_configuration_id.ToString());
            // current_priority defaults to -1 and is added on every call, so the route receives -1
            // when the caller gives no priority.
            request.AddParameter("current_priority", current_priority);
            request.AddParameter("order_by", order_by);
            // descending is passed as its string form, "True" or "False", where the other list
            // methods here pass the bool itself.
            request.AddParameter("descending", descending.ToString());
            // pipe_data_kinds and the two optional filters below are passed as given, null
            // included.
            request.AddParameter("pipe_data_kinds", pipe_data_kinds);
            request.AddParameter("template_configuration_action_id", template_configuration_action_id);
            request.AddParameter("step_kind", step_kind);
            return Sdk.ExecuteAsync<ListResult<TemplateConfigurationAction>>(request);
        }

        /// <summary>
        /// Function to create a new action for the given configuration.
        /// </summary>
        public Task<ItemResult<TemplateConfigurationAction>> CreateForConfiguration(Guid template_configuration_id, TemplateConfigurationAction input)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "templateconfigurationactions/create_for/{template_configuration_id}";
            request.AddUrlSegment("template_configuration_id", template_configuration_id.ToString());
            // The action is the JSON body; the configuration it is created for comes only from the
            // path.
            request.AddJsonBody(input);
            return Sdk.ExecuteAsync<ItemResult<TemplateConfigurationAction>>(request);
        }

        /// <summary>
        /// Function to get template configuration actions for brand.
        /// </summary>
        public Task<ListResult<TemplateConfigurationAction>> GetForBrandAsync(Guid brand_id, Guid template_configuration_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "templateconfigurationactions/for_brand/{brand_id}/{template_configuration_id}";
            // Segments are matched by name, so filling the configuration id before the brand id
            // still produces for_brand/{brand}/{configuration}.
            request.AddUrlSegment("template_configuration_id", template_configuration_id.ToString());
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            return Sdk.ExecuteAsync<ListResult<TemplateConfigurationAction>>(request);
        }

        /// <summary>
        /// The request and the response use the same PreviewTemplateInput type, so the result comes
        /// back in the shape of the input, wrapped in an ItemResult.
        /// </summary>
        public Task<ItemResult<PreviewTemplateInput>> PreviewTokens(PreviewTemplateInput input)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "templateconfigurationactions/preview_tokens";
            request.AddJsonBody(input);
            return Sdk.ExecuteAsync<ItemResult<PreviewTemplateInput>>(request);
        }

        public Task<ListResult<TemplateConfigurationAction>> ForLocaleByTemplateConfiguration(Guid template_configuration_id, string locale)
        {
            var request = new RestRequestEx(Method.GET);
            // This route spells by_template_configuration with an underscore; the paged lookup
            // further down uses by_templateconfiguration, and each method targets its own route.
            request.Resource = "templateconfigurationactions/by_template_configuration/{template_configuration_id}/{locale}";
            request.AddUrlSegment("template_configuration_id", template_configuration_id.ToString());
            // The locale string goes into the path as given; for example, "en-US" yields
            // .../by_template_configuration/{configuration}/en-US.
            request.AddUrlSegment("locale", locale);
            return Sdk.ExecuteAsync<ListResult<TemplateConfigurationAction>>(request);
        }

        public TemplateConfigurationActionEndpoint(NorrotecSDK api) :
            base(api)
        {

        }

        /// <summary>
        /// Function to get a templateconfigurationaction.
        /// </summary>
        public Task<ItemResult<TemplateConfigurationActionInfo>> GetTemplateConfigurationActionAsync(Guid template_configuration_action_id)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "templateconfigurationactions/{template_configuration_action_id}";
            request.AddUrlSegment("template_configuration_action_id", template_configuration_action_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<TemplateConfigurationActionInfo>>(request);
        }

        /// <summary>
        /// Function to get templateconfigurationaction list.
        /// </summary>
        public Task<ListResult<TemplateConfigurationActionInfo>> GetTemplateConfigurationActionByTemplateConfigurationAsync(Guid template_configuration_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx(Method.GET);
            // Unlike the locale lookup, this route pages and sorts its results and returns
            // TemplateConfigurationActionInfo items.
            request.Resource = "templateconfigurationactions/by_templateconfiguration/{template_configuration_id}";
            request.AddUrlSegment("template_configuration_id", template_configuration_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            return Sdk.ExecuteAsync<ListResult<TemplateConfigurationActionInfo>>(request);
        }

        /// <summary>
        /// Function to get templateconfigurationaction list.
        /// </summary>
        public Task<ListResult<TemplateConfigurationActionInfo>> GetTemplateConfigurationActionByModifierAsync(Guid user_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx(Method.GET);
            // user_id fills {user_id}, so the list holds actions tied to that user as modifier;
            // paging and sorting work as in the other lists.
            request.Resource = "templateconfigurationactions/by_modifier/{user_id}";
            request.AddUrlSegment("user_id", user_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            return Sdk.ExecuteAsync<ListResult<TemplateConfigurationActionInfo>>(request);
        }

        public Task<ItemResult<TemplateConfigurationActionInfo>> UpdateTemplateConfigurationActionAsync(Guid template_configuration_action_id, TemplateConfigurationActionInfo templateconfigurationaction)
        {
            var request = new RestRequestEx(Method.PUT);
            request.Resource = "templateconfigurationactions/{template_configuration_action_id}";
            request.AddUrlSegment("template_configuration_action_id", template_configuration_action_id.ToString());
            // The path id picks the action to replace; the JSON body carries the new values.
            request.AddJsonBody(templateconfigurationaction);
            return Sdk.ExecuteAsync<ItemResult<TemplateConfigurationActionInfo>>(request);
        }

        public Task<ActionResult> UpdateTemplateConfigurationActionPriorityAsync(Guid template_configuration_action_id, int priority)
        {
            var request = new RestRequestEx(Method.POST);
            // Priority travels in the path, not in a body; for example, priority 3 gives
            // .../update_priority/3, and the default int ToString writes a negative value with its
            // sign.
            request.Resource = "templateconfigurationactions/{template_configuration_action_id}/update_priority/{priority}";
            request.AddUrlSegment("template_configuration_action_id", template_configuration_action_id.ToString());
            request.AddUrlSegment("priority", priority.ToString());
            return Sdk.ExecuteAsync<ActionResult>(request);
        }

        public Task<ActionResult> DeleteTemplateConfigurationActionAsync(Guid template_configuration_action_id)
        {
            var request = new RestRequestEx(Method.DELETE);
            request.Resource = "templateconfigurationactions/{template_configuration_action_id}";
            request.AddUrlSegment("template_configuration_action_id", template_configuration_action_id.ToString());
            // Delete sends no body; the action id in the path is its only input.
            return Sdk.ExecuteAsync<ActionResult>(request);
        }
    }
}
