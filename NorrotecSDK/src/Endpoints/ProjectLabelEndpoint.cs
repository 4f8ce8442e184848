/*
 * Wraps the project label routes as typed async calls: each method builds a RestRequestEx, sets
 * the resource path with its id segment, paging values or JSON body, and returns the task from the
 * shared Sdk.ExecuteAsync without awaiting it. The methods keep no state beyond the Sdk from
 * EndpointBase, so they can be called in any order.
 */
using System.Threading.Tasks;

using Norrotec.SDK;
using Norrotec.SDK.Endpoints;
using Norrotec.SDK.Models;
using RestSharp;
using System;
using Norrotec.SDK.Models.Requests;

namespace Norrotec.SDK.Endpoints {
    public class ProjectLabelEndpoint : EndpointBase {
        public ProjectLabelEndpoint(NorrotecSDK api) : base(api) { }

        public Task<ItemResult<ProjectLabelInfo>> GetProjectLabelAsync (Guid project_label_id) {

            var request = new RestRequestEx();

            // AddUrlSegment fills this {project_label_id} placeholder, so the segment name passed
            // to it must match the placeholder exactly.
            request.Resource = "projectlabels/{project_label_id}";
            request.AddUrlSegment("project_label_id", project_label_id.ToString ());

            return Sdk.ExecuteAsync<ItemResult<ProjectLabelInfo>>(request);
        }
        public Task<ListResult<ProjectLabelInfo>> GetProjectLabelByProjectAsync (Guid project_id,
        int skip=0,
        int take=10,
        string order_by="",
        bool descending=false) {

            var request = new RestRequestEx();

            request.Resource = "projectlabels/by_project/{project_id}";
            request.AddUrlSegment("project_id", project_id.ToString ());

            // All four paging values are added even at their defaults, so a call with only
            // project_id still sends skip 0, take 10, an empty order_by and descending false.
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);

            return Sdk.ExecuteAsync<ListResult<ProjectLabelInfo>>(request);
        }
        public Task<ItemResult<ProjectLabelInfo>> CreateProjectLabelAsync (ProjectLabelInfo projectlabel) {

            var request = new RestRequestEx(Method.POST);

            request.Resource = "projectlabels";
            request.AddJsonBody(projectlabel);

            return Sdk.ExecuteAsync<ItemResult<ProjectLabelInfo>>(request);
        }
        public Task<ItemResult<ProjectLabelInfo>> UpdateProjectLabelAsync (Guid project_label_id, ProjectLabelInfo projectlabel) {

            var request = new RestRequestEx(Method.PUT);

            request.Resource = "projectlabels/{project_label_id}";
            request.AddUrlSegment("project_label_id", project_label_id.ToString ());
            // The id travels in the path and the label as the JSON body; nothing here checks that
            // they agree.
            request.AddJsonBody(projectlabel);

            return Sdk.ExecuteAsync<ItemResult<ProjectLabelInfo>>(request);
        }
        public Task<ActionResult> DeleteProjectLabelAsync (Guid project_label_id) {

            var request = new RestRequestEx(Method.DELETE);

            request.Resource = "projectlabels/{project_label_id}";
            request.AddUrlSegment("project_label_id", project_label_id.ToString ());

            return Sdk.ExecuteAsync<ActionResult>(request);
        }
}
}
