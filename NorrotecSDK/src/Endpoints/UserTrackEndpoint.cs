using Norrotec.SDK.Models;
using System;
using System.Threading.Tasks;

namespace Norrotec.SDK.Endpoints
{
    /// <summary>
    /// UsersTracks
    /// </summary>
    public class UserTrackEndpoint : EndpointBase
    {
        /// <summary>
        /// Every request is sent through the shared Sdk instance that is passed to the base class
        /// here.
        /// </summary>
        public UserTrackEndpoint(NorrotecSDK api)
            : base(api)
        {
        }

        /// <summary>
        /// Get UserTrack
        /// </summary>
        /// <param name="user_track_id">UserTrack Id</param>
        public Task<ItemResult<UserTrackInfo>> GetUserTrackAsync(
            Guid user_track_id)
        {
            // No method is passed, so the request uses RestRequestEx's default. Only the write
            // calls below name POST, PUT or DELETE.
            var request = new RestRequestEx();
            // The {user_track_id} placeholder must match the AddUrlSegment name on the next line
            // exactly. If it does not, the braces are sent in the path unchanged.
            request.Resource = "usertracks/{user_track_id}";
            // Guid.ToString() gives the 36-character hyphenated form, so the segment never needs
            // escaping.
            request.AddUrlSegment("user_track_id", user_track_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<UserTrackInfo>>(request);
        }

        /// <summary>
        /// Get UserTracks By Track
        /// </summary>
        /// <param name="track_id">Track Id</param>
        /// <param name="skip">Record skip count</param>
        /// <param name="take">Record take size</param>
        /// <param name="order_by">Order by column name</param>
        /// <param name="descending">Descending order</param>
        public Task<ListResult<UserTrackInfo>> GetUserTrackByTrackAsync(
            Guid track_id,
            int skip = 0,
            int take = 10,
            string order_by = "",
            bool descending = false)
        {
            // This is a paged list for one track. With skip=20 and take=10 it returns records 21
            // to 30, the third page of ten.
            var request = new RestRequestEx();
            request.Resource = "usertracks/by_track/{track_id}";
            request.AddUrlSegment("track_id", track_id.ToString());
            // skip and take are always sent, even at their defaults, so the server never falls
            // back to its own page size.
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            // An empty order_by is still sent as a parameter. Which column the server sorts by in
            // that case is up to the server.
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            return Sdk.ExecuteAsync<ListResult<UserTrackInfo>>(request);
        }

        /// <summary>
        /// Get UserTracks By User
        /// </summary>
        /// <param name="user_id">User Id</param>
        /// <param name="skip">Record skip count</param>
        /// <param name="take">Record take size</param>
        /// <param name="order_by">Order by column name</param>
        /// <param name="descending">Descending order</param>
        public Task<ListResult<UserTrackInfo>> GetUserTrackByUserAsync(
            Guid user_id,
            int skip = 0,
            int take = 10,
            string order_by = "",
            bool descending = false)
        {
            // This is the same paging contract as by_track, keyed on the user instead of the
            // track.
            var request = new RestRequestEx();
            request.Resource = "usertracks/by_user/{user_id}";
            request.AddUrlSegment("user_id", user_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            return Sdk.ExecuteAsync<ListResult<UserTrackInfo>>(request);
        }

        /// <summary>
        /// Register User Track
        /// </summary>
        /// <param name="usertrack">UserTrack data</param>
        public Task<ItemResult<UserTrackInfo>> CreateUserTrackAsync(
            UserTrackInfo usertrack)
        {
            // The whole UserTrackInfo is serialized as the JSON body. The server assigns or
            // validates the id, because none is put in the path.
            var request = new RestRequestEx(RestSharp.Method.POST);
            request.Resource = "usertracks";
            request.AddJsonBody(usertrack);
            return Sdk.ExecuteAsync<ItemResult<UserTrackInfo>>(request);
        }

        /// <summary>
        /// Update User Track
        /// </summary>
        /// <param name="user_track_id">UserTrack Id</param>
        /// <param name="usertrack">UserTrack data</param>
        public Task<ItemResult<UserTrackInfo>> UpdateUserTrackAsync(
            Guid user_track_id,
            UserTrackInfo usertrack)
        {
            // The id in the path selects the record. Any id inside the body is sent as well, and
            // the two are not checked against each other here.
            var request = new RestRequestEx(RestSharp.Method.PUT);
            request.Resource = "usertracks/{user_track_id}";
            request.AddUrlSegment("user_track_id", user_track_id.ToString());
            request.AddJsonBody(usertrack);
            return Sdk.ExecuteAsync<ItemResult<UserTrackInfo>>(request);
        }

        /// <summary>
        /// Delete User Track
        /// </summary>
        /// <param name="user_track_id">UserTrack Id</param>
        public Task<ActionResult> DeleteUserTrackAsync(
            Guid user_track_id)
        {
            // The response carries only an ActionResult, so there is no deleted item to read back.
            var request = new RestRequestEx(RestSharp.Method.DELETE);
            request.Resource = "usertracks/{user_track_id}";
            request.AddUrlSegment("user_track_id", user_track_id.ToString());
            return Sdk.ExecuteAsync<ActionResult>(request);
        }
    }
}
