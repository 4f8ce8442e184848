/*
 * Wraps the template-configuration routes as typed GET calls: one by id, one for available
 * countries, and several paged lists. Each request method builds a new RestRequestEx and fills any
 * path placeholder from a Guid. It adds paging, sorting and optional filters as parameters, then
 * returns the task from the inherited Sdk executor without awaiting it. The lists by template, by
 * generating user and by modifying user take the same parameters and differ only in route. The
 * admin list drops the path segment and accepts a wider set of optional filters instead.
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
    public class TemplateConfigurationEndpoint : EndpointBase
    {
        /// <summary>
        /// Function to get templateconfiguration list, for the Admin page.
        /// </summary>
        public Task<ListResult<TemplateConfigurationInfo>> FindAdmin(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false, Guid? template_id = null, Guid? user_id_generator = null, Guid? user_id_modifier = null, TemplateStatus? template_status = null, TemplateKind? template_kind = null, string template_kinds = null)
        {
            // FindAdmin targets the bare collection path, so every filter, paging and sort value
            // travels as a parameter.
            var request = new RestRequestEx(Method.GET);
            request.Resource = "templateconfigurations";
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            // The Guid and enum filters default to null and are passed as given, null included.
            request.AddParameter("template_id", template_id);
            request.AddParameter("user_id_generator", user_id_generator);
            request.AddParameter("user_id_modifier", user_id_modifier);
            request.AddParameter("template_status", template_status);
            request.AddParameter("template_kind", template_kind);
            // template_kinds is a plain string sent alongside the single template_kind enum; the
            // method sends both and does not reconcile them.
            request.AddParameter("template_kinds", template_kinds);
            return Sdk.ExecuteAsync<ListResult<TemplateConfigurationInfo>>(request);
        }

        /// <summary>
        /// Function to get available cint countries from temaplte configuration.
        /// </summary>
        public Task<ItemResult<Template>> GetAvailableCintCountries(Guid template_configuration_id)
        {
            var request = new RestRequestEx(Method.GET);
            // This v2 route returns an ItemResult of Template, not of TemplateConfigurationInfo,
            // even though it is addressed by a configuration id.
            request.Resource = "templateconfigurations/v2/available_cint_countries/{template_configuration_id}";
            request.AddUrlSegment("template_configuration_id", template_configuration_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<Template>>(request);
        }

        public TemplateConfigurationEndpoint(NorrotecSDK api) :
            base(api)
        {

        }

        /// <summary>
        /// Function to get a templateconfiguration.
        /// </summary>
        public Task<ItemResult<TemplateConfigurationInfo>> GetTemplateConfigurationAsync(Guid template_configuration_id)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "templateconfigurations/{template_configuration_id}";
            // The configuration id is written as a hyphenated Guid string in place of
            // {template_configuration_id}.
            request.AddUrlSegment("template_configuration_id", template_configuration_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<TemplateConfigurationInfo>>(request);
        }

        /// <summary>
        /// Function to get templateconfiguration list.
        /// </summary>
        public Task<ListResult<TemplateConfigurationInfo>> GetTemplateConfigurationByTemplateAsync(Guid template_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, TemplateStatus? template_status = null, TemplateKind? template_kind = null)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "templateconfigurations/by_template/{template_id}";
            request.AddUrlSegment("template_id", template_id.ToString());
            // With the defaults, skip=0 and take=10 ask for the first ten configurations of the
            // template; skip=10 moves on to the next ten.
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            // template_status and template_kind are nullable enums passed unchanged, so leaving
            // them null passes null rather than a default status or kind.
            request.AddParameter("template_status", template_status);
            request.AddParameter("template_kind", template_kind);
            return Sdk.ExecuteAsync<ListResult<TemplateConfigurationInfo>>(request);
        }

        /// <summary>
        /// Function to get templateconfiguration list.
        /// </summary>
        public Task<ListResult<TemplateConfigurationInfo>> GetTemplateConfigurationByGeneratorAsync(Guid user_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, TemplateStatus? template_status = null, TemplateKind? template_kind = null)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "templateconfigurations/by_generator/{user_id}";
            // user_id fills {user_id} in the by_generator route; the by_modifier method below
            // sends the same parameters to a different route.
            request.AddUrlSegment("user_id", user_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("template_status", template_status);
            request.AddParameter("template_kind", template_kind);
            return Sdk.ExecuteAsync<ListResult<TemplateConfigurationInfo>>(request);
        }

        /// <summary>
        /// Function to get templateconfiguration list.
        /// </summary>
        public Task<ListResult<TemplateConfigurationInfo>> GetTemplateConfigurationByModifierAsync(Guid user_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, TemplateStatus? template_status = null, TemplateKind? template_kind = null)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "templateconfigurations/by_modifier/{user_id}";
            // Same parameter set as the generator lookup, but the user id is matched through the
            // by_modifier route.
            request.AddUrlSegment("user_id", user_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("template_status", template_status);
            request.AddParameter("template_kind", template_kind);
            return Sdk.ExecuteAsync<ListResult<TemplateConfigurationInfo>>(request);
        }
    }
}
