/*
 * Wraps the projects REST resource: get by id, a paged list by brand, create, replace and delete.
 * Each method builds a fresh RestRequestEx, fills {name} path tokens from Guids and adds paging
 * parameters or a JSON body. It returns the task from Sdk.ExecuteAsync directly.
 */
using RestSharp;
using Norrotec.SDK.Models;
using System;

using System.Net.Http;
using System.Threading.Tasks;

namespace Norrotec.SDK.Endpoints
{
	public class ProjectEndpoint : EndpointBase
	{
		public ProjectEndpoint(NorrotecSDK api) : base(api)
		{
		}

		public Task<ItemResult<ProjectInfo>> GetProjectAsync(Guid project_id)
		{
			var req = new RestRequestEx(Method.GET);
			req.Resource ="projects/{project_id}";
			req.AddUrlSegment("project_id", project_id.ToString());
			return Sdk.ExecuteAsync<ItemResult<ProjectInfo>>(req);
		}

		/// <summary>
		/// Offset paging: skip=10 with take=10 returns the second page of ten. Order_by and
		/// descending are sent even at their empty and false defaults.
		/// </summary>
		public Task<ListResult<ProjectInfo>> GetProjectByBrandAsync(Guid brand_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
		{
			var req = new RestRequestEx(Method.GET);
			req.Resource ="projects/by_brand/{brand_id}";
			req.AddUrlSegment("brand_id", brand_id.ToString());
			req.AddParameter("skip",skip);
			req.AddParameter("take",take);
			req.AddParameter("order_by",order_by);
			req.AddParameter("descending",descending);
			return Sdk.ExecuteAsync<ListResult<ProjectInfo>>(req);
		}

		/// <summary>
		/// Create posts the project as JSON to the collection root, with no id in the path.
		/// </summary>
		public Task<ItemResult<ProjectInfo>> CreateProjectAsync(ProjectInfo project)
		{
			var req = new RestRequestEx(Method.POST);
			req.Resource ="projects";
			req.AddJsonBody(project);
			return Sdk.ExecuteAsync<ItemResult<ProjectInfo>>(req);
		}

		/// <summary>
		/// The path id addresses the project, and the full object goes as the JSON body.
		/// </summary>
		public Task<ItemResult<ProjectInfo>> UpdateProjectAsync(Guid project_id, ProjectInfo project)
		{
			var req = new RestRequestEx(Method.PUT);
			req.Resource ="projects/{project_id}";
			req.AddUrlSegment("project_id", project_id.ToString());
			req.AddJsonBody(project);
			return Sdk.ExecuteAsync<ItemResult<ProjectInfo>>(req);
		}

		public Task<ActionResult> DeleteProjectAsync(Guid project_id)
		{
			var req = new RestRequestEx(Method.DELETE);
			req.Resource ="projects/{project_id}";
			req.AddUrlSegment("project_id", project_id.ToString());
			return Sdk.ExecuteAsync<ActionResult>(req);
		}
	}
}
