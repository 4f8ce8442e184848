/*
 * Wraps the charity resource: get, keyword listing, a listing filtered by an asset id, create,
 * full update, a priority change and delete. Each method builds its own RestRequestEx and returns
 * the task from Sdk.ExecuteAsync untouched, so results and errors take whatever shape that call
 * gives them. The asset filter is offered twice: as an optional parameter on Find and as a
 * required path segment on the by_photo route.
 */
using System;
using System.Threading.Tasks;
using RestSharp;
using Norrotec.SDK.Models;

namespace Norrotec.SDK.Endpoints
{
    public class CharityEndpoint : EndpointBase
    {
        public CharityEndpoint(NorrotecSDK api)
            : base(api)
        {
        }        

        /// <summary>
        /// Get Charity 
        /// </summary>
        /// <param name="charity_id">charity_id</param>
        public Task<ItemResult<CharityInfo>> GetCharityAsync(Guid charity_id)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "charities/{charity_id}";
            // The Guid is written in its hyphenated form, so the path becomes
            // charities/xxxxxxxx-xxxx-xxxx-xxxx-xxxxxxxxxxxx.
            request.AddUrlSegment("charity_id", charity_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<CharityInfo>>(request);
        }

        /// <summary>
        /// Get Charity Listings
        /// </summary>
        /// <param name="skip">skip</param>
        /// <param name="take">take</param>
        /// <param name="keyword">keyword</param>
        /// <param name="order_by">order_by</param>
        /// <param name="descending">descending</param>
        /// <param name="asset_id">asset_id</param>
        public Task<ListResult<CharityInfo>> Find(
            int skip = 0,
            int take = 10,
            string keyword = "",
            string order_by = "",
            bool descending = false,
            Guid? asset_id = null)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "charities";
            // All paging, sort and keyword values are sent even at their defaults of skip 0 and
            // take 10.
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            // asset_id is this listing's only id filter, and it is passed through as null when the
            // caller omits it.
            request.AddParameter("asset_id", asset_id);
            return Sdk.ExecuteAsync<ListResult<CharityInfo>>(request);
        }

        /// <summary>
        /// Get Charity Listings by photo
        /// </summary>
        /// <param name="asset_id">asset_id</param>
        /// <param name="skip">skip</param>
        /// <param name="take">take</param>
        /// <param name="order_by">order_by</param>
        /// <param name="descending">descending</param>
        public Task<ListResult<CharityInfo>> GetCharityByPhotoAsync(
            Guid asset_id,
            int skip = 0,
            int take = 10,
            string order_by = "",
            bool descending = false)
        {
            var request = new RestRequestEx(Method.GET);
            // The route segment is by_photo while the argument is asset_id. The value fills the
            // {asset_id} placeholder, so the template name and the AddUrlSegment name must change
            // together.
            request.Resource = "charities/by_photo/{asset_id}";
            request.AddUrlSegment("asset_id", asset_id.ToString());
            // This route takes paging and sort but no keyword, unlike Find.
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            return Sdk.ExecuteAsync<ListResult<CharityInfo>>(request);
        }

        /// <summary>
        /// Create a new Charity
        /// </summary>
        /// <param name="charity">Charity to be created</param>
        public Task<ItemResult<CharityInfo>> CreateCharityAsync(CharityInfo charity)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "charities";
            // No id goes into the path; the new charity is described entirely by the serialized
            // body.
            request.AddJsonBody(charity);
            return Sdk.ExecuteAsync<ItemResult<CharityInfo>>(request);
        }

        /// <summary>
        /// Update a Charity
        /// </summary>
        /// <param name="charity_id">Charity ID</param>
        /// <param name="charity">Charity to be updated</param>
        public Task<ItemResult<CharityInfo>> UpdateCharityAsync(Guid charity_id, CharityInfo charity)
        {
            var request = new RestRequestEx(Method.PUT);
            request.Resource = "charities/{charity_id}";
            // The path id selects the record and the body replaces its contents, and no check ties
            // the two together.
            request.AddUrlSegment("charity_id", charity_id.ToString());
            request.AddJsonBody(charity);
            return Sdk.ExecuteAsync<ItemResult<CharityInfo>>(request);
        }

        /// <summary>
        /// Update a Charity Priority
        /// </summary>
        /// <param name="charity_id">Charity ID</param>
        /// <param name="priority">Priority</param>
        public Task<ActionResult> UpdateCharityPriorityAsync(Guid charity_id, int priority)
        {
            // The priority change is a POST with no body that carries both values in the path.
            // Charity C with priority 5 gives charities/C/update_priority/5.
            var request = new RestRequestEx(Method.POST);
            request.Resource = "charities/{charity_id}/update_priority/{priority}";
            request.AddUrlSegment("charity_id", charity_id.ToString());
            // int.ToString() formats whatever int is passed, so zero and negative priorities are
            // sent without any range check.
            request.AddUrlSegment("priority", priority.ToString());
            return Sdk.ExecuteAsync<ActionResult>(request);
        }

        /// <summary>
        /// Delete a Charity
        /// </summary>
        /// <param name="charity_id">Charity ID</param>
        public Task<ActionResult> DeleteCharityAsync(Guid charity_id)
        {
            var request = new RestRequestEx(Method.DELETE);
            request.Resource = "charities/{charity_id}";
            // Deletion returns only an ActionResult, not the removed record.
            request.AddUrlSegment("charity_id", charity_id.ToString());
            return Sdk.ExecuteAsync<ActionResult>(request);
        }
    }
}
