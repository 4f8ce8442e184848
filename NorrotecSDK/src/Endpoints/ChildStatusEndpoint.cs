/*
 * Wraps the child-status resource under the path root childstatuss, exactly as written. Each
 * method repeats that literal, so a route change has to edit all six templates. Each call builds
 * its own RestRequestEx and returns Sdk.ExecuteAsync's task. Besides get, keyword listing, create,
 * full update and delete, a POST with no body sets the priority.
 */
using System;
using System.Threading.Tasks;
using RestSharp;
using Norrotec.SDK.Models;

namespace Norrotec.SDK.Endpoints
{
    public class ChildStatusEndpoint : EndpointBase
    {
        public ChildStatusEndpoint(NorrotecSDK api)
            : base(api)
        {
        }        

        /// <summary>
        /// Get ChildStatus 
        /// </summary>
        /// <param name="child_status_id">child_status_id</param>
        public Task<ItemResult<ChildStatusInfo>> GetChildStatusAsync(Guid child_status_id)
        {
            var request = new RestRequestEx(Method.GET);
            // The root here must match the server route character for character, since it is the
            // same literal repeated in every method of this class.
            request.Resource = "childstatuss/{child_status_id}";
            // The placeholder name in the template and in AddUrlSegment must be identical, or the
            // braces are left in the path.
            request.AddUrlSegment("child_status_id", child_status_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<ChildStatusInfo>>(request);
        }

        /// <summary>
        /// Get ChildStatus Listings
        /// </summary>
        /// <param name="skip">skip</param>
        /// <param name="take">take</param>
        /// <param name="keyword">keyword</param>
        /// <param name="order_by">order_by</param>
        /// <param name="descending">descending</param>
        public Task<ListResult<ChildStatusInfo>> Find(
            int skip = 0,
            int take = 10,
            string keyword = "",
            string order_by = "",
            bool descending = false)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "childstatuss";
            // This listing has no id filters. Skip 0, take 10 and the other defaults are sent even
            // when the caller passes nothing.
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            return Sdk.ExecuteAsync<ListResult<ChildStatusInfo>>(request);
        }

        /// <summary>
        /// Create a new ChildStatus
        /// </summary>
        /// <param name="childstatus">ChildStatus to be created</param>
        public Task<ItemResult<ChildStatusInfo>> CreateChildStatusAsync(ChildStatusInfo childstatus)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "childstatuss";
            // The new child status is described entirely by the JSON body, with no id in the path.
            request.AddJsonBody(childstatus);
            return Sdk.ExecuteAsync<ItemResult<ChildStatusInfo>>(request);
        }

        /// <summary>
        /// Update a ChildStatus
        /// </summary>
        /// <param name="child_status_id">ChildStatus ID</param>
        /// <param name="childstatus">ChildStatus to be updated</param>
        public Task<ItemResult<ChildStatusInfo>> UpdateChildStatusAsync(Guid child_status_id, ChildStatusInfo childstatus)
        {
            var request = new RestRequestEx(Method.PUT);
            request.Resource = "childstatuss/{child_status_id}";
            // The path id picks the record and the body replaces it, and nothing here compares the
            // two ids.
            request.AddUrlSegment("child_status_id", child_status_id.ToString());
            request.AddJsonBody(childstatus);
            return Sdk.ExecuteAsync<ItemResult<ChildStatusInfo>>(request);
        }

        /// <summary>
        /// Update a ChildStatus Priority
        /// </summary>
        /// <param name="child_status_id">ChildStatus ID</param>
        /// <param name="priority">Priority</param>
        public Task<ActionResult> UpdateChildStatusPriorityAsync(Guid child_status_id, int priority)
        {
            // Priority is set apart from the full update, so only the id and the new value need to
            // be sent, both in the path.
            var request = new RestRequestEx(Method.POST);
            request.Resource = "childstatuss/{child_status_id}/update_priority/{priority}";
            request.AddUrlSegment("child_status_id", child_status_id.ToString());
            // For status S and priority 2 the path is childstatuss/S/update_priority/2. Any int,
            // including zero or negative, is formatted and sent as is.
            request.AddUrlSegment("priority", priority.ToString());
            return Sdk.ExecuteAsync<ActionResult>(request);
        }

        /// <summary>
        /// Delete a ChildStatus
        /// </summary>
        /// <param name="child_status_id">ChildStatus ID</param>
        public Task<ActionResult> DeleteChildStatusAsync(Guid child_status_id)
        {
            var request = new RestRequestEx(Method.DELETE);
            request.Resource = "childstatuss/{child_status_id}";
            // Only an ActionResult comes back from the delete.
            request.AddUrlSegment("child_status_id", child_status_id.ToString());
            return Sdk.ExecuteAsync<ActionResult>(request);
        }
    }
}
