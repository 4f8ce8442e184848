/*
 * Wraps the remote relationship resources as asynchronous calls, all built the same way. Each call
 * makes a new RestRequestEx, sets a relative path with named {placeholder} segments filled from
 * Guids, and adds query values or a JSON body. It returns the unawaited Task from
 * Sdk.ExecuteAsync. Alongside fetch, search, create, update and delete over RelationshipInfo, a
 * priority can be set through the path alone. No state is kept between calls.
 */
using System.Threading.Tasks;
using Norrotec.SDK.Models;
using RestSharp;
using System;

namespace Norrotec.SDK.Endpoints
{
    public partial class RelationshipEndpoint : EndpointBase
    {
        /// <summary>
        /// The client is handed to EndpointBase; each request below is executed through Sdk.
        /// </summary>
        public RelationshipEndpoint(NorrotecSDK api) : base(api)
        {
        }

        /// <summary>
        /// Returns a relationship.
        /// </summary>
        public Task<ItemResult<RelationshipInfo>> GetRelationshipAsync(System.Guid relationship_id)
        {

          var _path = new RestRequestEx(Method.GET);
          _path.Resource = "relationships/{relationship_id}";

          _path.AddUrlSegment("relationship_id", relationship_id.ToString());

            return Sdk.ExecuteAsync<ItemResult<RelationshipInfo>>(_path);
        }

        /// <summary>
        /// Returns relationships.
        /// </summary>
        public Task<ListResult<RelationshipInfo>> Find(int skip=0, int take=10, string keyword="", string order_by="", bool descending=false)
        {

          // Search takes only paging, sort and keyword values. All are sent even at their defaults
          // of 0, 10, empty, false and empty.
          var _path = new RestRequestEx(Method.GET);
          _path.Resource = "relationships";

            _path.AddParameter("skip", skip);
            _path.AddParameter("take", take);
            _path.AddParameter("order_by", order_by);
            _path.AddParameter("descending", descending);

            _path.AddParameter("keyword", keyword);

            return Sdk.ExecuteAsync<ListResult<RelationshipInfo>>(_path);
        }

        /// <summary>
        /// Creates a relationship.
        /// </summary>
        public Task<ItemResult<RelationshipInfo>> CreateRelationshipAsync(Norrotec.SDK.Models.RelationshipInfo relationship)
        {

          // Create posts the model as JSON to the collection path, with no id in the URL.
          var _path = new RestRequestEx(Method.POST);
          _path.Resource = "relationships";


            _path.AddJsonBody(relationship);
            return Sdk.ExecuteAsync<ItemResult<RelationshipInfo>>(_path);
        }

        /// <summary>
        /// Updates a relationship.
        /// </summary>
        public Task<ItemResult<RelationshipInfo>> UpdateRelationshipAsync(System.Guid relationship_id, Norrotec.SDK.Models.RelationshipInfo relationship)
        {

          var _path = new RestRequestEx(Method.PUT);
          _path.Resource = "relationships/{relationship_id}";

          // The path id and any id inside the body are not compared here; both are sent as given.
          _path.AddUrlSegment("relationship_id", relationship_id.ToString());

            _path.AddJsonBody(relationship);
            return Sdk.ExecuteAsync<ItemResult<RelationshipInfo>>(_path);
        }

        /// <summary>
        /// Updates a relationship priority.
        /// </summary>
        public Task<ActionResult> UpdateRelationshipPriorityAsync(System.Guid relationship_id, int priority)
        {

          // A POST with no body: relationship R with priority 5 becomes
          // relationships/R/update_priority/5, and no range check is made on priority.
          var _path = new RestRequestEx(Method.POST);
          _path.Resource = "relationships/{relationship_id}/update_priority/{priority}";

          _path.AddUrlSegment("relationship_id", relationship_id.ToString());
          _path.AddUrlSegment("priority", priority.ToString());

            return Sdk.ExecuteAsync<ActionResult>(_path);
        }

        /// <summary>
        /// Deletes a relationship.
        /// </summary>
        public Task<ActionResult> DeleteRelationshipAsync(System.Guid relationship_id)
        {

          var _path = new RestRequestEx(Method.DELETE);
          _path.Resource = "relationships/{relationship_id}";

          // Only the path id is sent; there is no body.
          _path.AddUrlSegment("relationship_id", relationship_id.ToString());

            return Sdk.ExecuteAsync<ActionResult>(_path);
        }
    }
}
