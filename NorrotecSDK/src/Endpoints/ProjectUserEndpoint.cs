/*
 * Wraps the project user routes as typed async calls, each building a RestRequestEx, filling its
 * path segment, paging values or JSON body, and returning the unawaited task from
 * Sdk.ExecuteAsync. Links can be read singly, listed by project or listed by user, and created,
 * updated or deleted by their own project_user_id. No state is kept beyond the Sdk reference
 * inherited from EndpointBase.
 */
using System.Threading.Tasks;

using Norrotec.SDK;
using Norrotec.SDK.Endpoints;
using Norrotec.SDK.Models;
using RestSharp;
using System;
using Norrotec.SDK.Models.Requests;

namespace Norrotec.SDK.Endpoints {
    public class ProjectUserEndpoint : EndpointBase {
        public ProjectUserEndpoint(NorrotecSDK api) : base(api) { }

        public Task<ItemResult<ProjectUserInfo>> GetProjectUserAsync (Guid project_user_id) {

            var request = new RestRequestEx();

            request.Resource = "projectusers/{project_user_id}";
            // Guid.ToString() gives the hyphenated 36-character form, for example
            // 3f2504e0-4f89-11d3-9a0c-0305e82c3301, which becomes the last path segment.
            request.AddUrlSegment("project_user_id", project_user_id.ToString ());

            return Sdk.ExecuteAsync<ItemResult<ProjectUserInfo>>(request);
        }
        public Task<ListResult<ProjectUserInfo>> GetProjectUserByProjectAsync (Guid project_id,
        int skip=0,
        int take=10,
        string order_by="",
        bool descending=false) {

            var request = new RestRequestEx();

            request.Resource = "projectusers/by_project/{project_id}";
            request.AddUrlSegment("project_id", project_id.ToString ());

            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);

            return Sdk.ExecuteAsync<ListResult<ProjectUserInfo>>(request);
        }
        /// <summary>
        /// This has the same request shape as the by-project listing, with user_id on the by_user
        /// route, so a change to the paging parameters belongs in both.
        /// </summary>
        public Task<ListResult<ProjectUserInfo>> GetProjectUserByUserAsync (Guid user_id,
        int skip=0,
        int take=10,
        string order_by="",
        bool descending=false) {

            var request = new RestRequestEx();

            request.Resource = "projectusers/by_user/{user_id}";
            request.AddUrlSegment("user_id", user_id.ToString ());

            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);

            return Sdk.ExecuteAsync<ListResult<ProjectUserInfo>>(request);
        }
        public Task<ItemResult<ProjectUserInfo>> CreateProjectUserAsync (ProjectUserInfo projectuser) {

            var request = new RestRequestEx(Method.POST);

            request.Resource = "projectusers";
            request.AddJsonBody(projectuser);

            return Sdk.ExecuteAsync<ItemResult<ProjectUserInfo>>(request);
        }
        public Task<ItemResult<ProjectUserInfo>> UpdateProjectUserAsync (Guid project_user_id, ProjectUserInfo projectuser) {

            var request = new RestRequestEx(Method.PUT);

            request.Resource = "projectusers/{project_user_id}";
            request.AddUrlSegment("project_user_id", project_user_id.ToString ());
            // The path id and the JSON body are set independently, so an id inside projectuser
            // that differs from project_user_id is not caught here.
            request.AddJsonBody(projectuser);

            return Sdk.ExecuteAsync<ItemResult<ProjectUserInfo>>(request);
        }
        public Task<ActionResult> DeleteProjectUserAsync (Guid project_user_id) {

            var request = new RestRequestEx(Method.DELETE);

            request.Resource = "projectusers/{project_user_id}";
            request.AddUrlSegment("project_user_id", project_user_id.ToString ());

            // The delete yields an ActionResult with no item payload, so there is no deleted
            // object to read back.
            return Sdk.ExecuteAsync<ActionResult>(request);
        }
}
}
