using System;
using RestSharp;
using System.Threading.Tasks;
using Norrotec.SDK.Models;
using Norrotec.SDK.Enums.V1;
using Newtonsoft.Json.Linq;

namespace Norrotec.SDK.Endpoints
{
    /// <summary>
    /// Parenting 
    /// </summary>
    public class ParentingEndpoint : EndpointBase
    { 
        /// <summary>
        /// Parentings are parent-child links; this endpoint also exposes a priority call beside
        /// plain CRUD.
        /// </summary>
        public ParentingEndpoint(NorrotecSDK api) : base(api) { }

        #region Calls

        /// <summary>
        /// Gets an existing parenting
        /// </summary>
        /// <param name="parenting_id">The parenting id</param>
        public Task<ItemResult<ParentingInfo>> GetParentingAsync(System.Guid parenting_id)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "parentings/{parenting_id}";
            request.AddUrlSegment("parenting_id", parenting_id.ToString());
            
            return Sdk.ExecuteAsync<ItemResult<ParentingInfo>>(request);
        }

        /// <summary>
        /// Gets a list of existing parentings
        /// </summary>
        /// <param name="skip">How many records to skip</param>
        /// <param name="take">How many records to take</param>
        /// <param name="keyword">The keyword to search</param>
        /// <param name="order_by">What properties to order by</param>
        /// <param name="descending">Descending or ascending order</param>
        public Task<ListResult<ParentingInfo>> Find(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false)
        {
            // Unlike the scoped listings, this one has no id in the path and filters with a
            // keyword instead.
            var request = new RestRequestEx(Method.GET);
            request.Resource = "parentings";
            
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            // An empty keyword is still sent, so how an empty search is treated is decided by the
            // service.
            request.AddParameter("keyword", keyword);
            
            return Sdk.ExecuteAsync<ListResult<ParentingInfo>>(request);
        }

        /// <summary>
        /// Creates a new parenting
        /// </summary>
        /// <param name="parenting">The parenting object</param>
        public Task<ItemResult<ParentingInfo>> CreateParentingAsync(ParentingInfo parenting)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "parentings";
            
            request.AddJsonBody(parenting);
            
            return Sdk.ExecuteAsync<ItemResult<ParentingInfo>>(request);
        }

        /// <summary>
        /// Updates a new parenting
        /// </summary>
        /// <param name="parenting_id">Parenting id</param>
        /// <param name="parenting">The parenting object</param>
        public Task<ItemResult<ParentingInfo>> UpdateParentingAsync(System.Guid parenting_id, ParentingInfo parenting)
        {
            var request = new RestRequestEx(Method.PUT);
            request.Resource = "parentings/{parenting_id}";
            request.AddUrlSegment("parenting_id", parenting_id.ToString());
            
            request.AddJsonBody(parenting);
            
            return Sdk.ExecuteAsync<ItemResult<ParentingInfo>>(request);
        }

        /// <summary>
        /// Updates a parenting priority
        /// </summary>
        /// <param name="parenting_id">Parenting id</param>
        /// <param name="priority">The priority</param>
        public Task<ActionResult> UpdateParentingPriorityAsync(System.Guid parenting_id, int priority)
        {
            // Priority changes use POST to a sub-path with no body, separate from the full PUT
            // update.
            var request = new RestRequestEx(Method.POST);
            request.Resource = "parentings/{parenting_id}/update_priority/{priority}";
            request.AddUrlSegment("parenting_id", parenting_id.ToString());
            // The priority travels in the path as its decimal text, so a value of 3 gives
            // ".../update_priority/3"; negative numbers keep their minus sign.
            request.AddUrlSegment("priority", priority.ToString());
            
            return Sdk.ExecuteAsync<ActionResult>(request);
        }

        /// <summary>
        /// Deletes a parenting
        /// </summary>
        /// <param name="parenting_id">The parenting id</param>
        public Task<ActionResult> DeleteParentingAsync(System.Guid parenting_id)
        {
            var request = new RestRequestEx(Method.DELETE);
            request.Resource = "parentings/{parenting_id}";
            // The delete path matches the get and update paths, differing only in the HTTP method.
            request.AddUrlSegment("parenting_id", parenting_id.ToString());
            
            return Sdk.ExecuteAsync<ActionResult>(request);
        }
        #endregion

    }
}
