/*
 * Holds the constructor of the partial TemplateEndpoint and three calls on TemplateInfo records: a
 * paged, filtered list for one template configuration, a create and a delete. Each method builds a
 * new RestRequestEx with its HTTP verb, fills the route placeholder and any parameters or JSON
 * body, and hands the request to Sdk.ExecuteAsync. The resulting task is returned unawaited, so
 * results and errors come from that shared executor.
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
		/// This is the only constructor declared in either partial file of TemplateEndpoint. It
		/// passes the SDK instance to EndpointBase, which supplies the Sdk that every method in
		/// both files uses.
		/// </summary>
		public TemplateEndpoint(NorrotecSDK api) : base(api)
		{
		}

		public Task<ListResult<TemplateInfo>> GetTemplateByTemplateConfigurationAsync(Guid template_configuration_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, TemplateKind? template_kind = null, TemplateAccessLevel? template_access_level = null, TemplateStatus? template_status = null, bool? has_revision = null)
		{
			var request = new RestRequestEx(Method.GET);

			request.Resource = "templates/by_templateconfiguration/{template_configuration_id}";
			// The name given to AddUrlSegment must match the {template_configuration_id}
			// placeholder in Resource exactly, or the substitution does not happen.
			request.AddUrlSegment("template_configuration_id", template_configuration_id.ToString());

			request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);

			request.AddParameter("template_kind", template_kind);
			request.AddParameter("template_access_level", template_access_level);
			request.AddParameter("template_status", template_status);
			request.AddParameter("has_revision", has_revision);

			return Sdk.ExecuteAsync<ListResult<TemplateInfo>>(request);
		}

		public Task<ItemResult<TemplateInfo>> CreateTemplateAsync(TemplateInfo template)
		{
			var request = new RestRequestEx(Method.POST);

			request.Resource = "templates";

			request.AddJsonBody(template);

			return Sdk.ExecuteAsync<ItemResult<TemplateInfo>>(request);
		}

		public Task<ActionResult> DeleteTemplateAsync(Guid template_id)
		{
			var request = new RestRequestEx(Method.DELETE);

			request.Resource = "templates/{template_id}";
			request.AddUrlSegment("template_id", template_id.ToString());

			return Sdk.ExecuteAsync<ActionResult>(request);
		}
	}
}
