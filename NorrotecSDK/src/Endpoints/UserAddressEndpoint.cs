/*
 * Wraps the useraddresss REST resource: get by id, list by user or by state, create, update and
 * delete. Each call builds one request, substitutes Guid placeholders, adds paging parameters or a
 * JSON body, and returns the task from Sdk.ExecuteAsync without awaiting it. The methods share
 * nothing but the inherited Sdk member.
 */
using RestSharp;
using Norrotec.SDK.Models;
using Norrotec.SDK.Models.Requests;
using System;
using System.Threading.Tasks;

namespace Norrotec.SDK.Endpoints
{
    public class UserAddressEndpoint : EndpointBase
    {

        public UserAddressEndpoint(NorrotecSDK api) :
            base(api)
        {
        }

        public Task<ItemResult<UserAddressInfo>> GetUserAddressAsync(Guid user_address_id)
        {
            var q = new RestRequestEx(Method.GET);
            // Every path in this class uses the prefix useraddresss exactly as written. Changing
            // it in one method but not the others would send them to different routes.
            q.Resource = "useraddresss/{user_address_id}";
            q.AddUrlSegment("user_address_id", user_address_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<UserAddressInfo>>(q);
        }

        /// <summary>
        /// With the defaults this requests useraddresss/by_user/{user_id} with skip 0, take 10, an
        /// empty order_by and descending false.
        /// </summary>
        public Task<ListResult<UserAddressInfo>> GetUserAddressByUserAsync(Guid user_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var q = new RestRequestEx(Method.GET);
            q.Resource = "useraddresss/by_user/{user_id}";
            q.AddUrlSegment("user_id", user_id.ToString());
            q.AddParameter("skip", skip);
            q.AddParameter("take", take);
            q.AddParameter("order_by", order_by);
            q.AddParameter("descending", descending);
            return Sdk.ExecuteAsync<ListResult<UserAddressInfo>>(q);
        }

        /// <summary>
        /// Same shape as the by-user list, filtered by a state id in the path instead.
        /// </summary>
        public Task<ListResult<UserAddressInfo>> GetUserAddressByStateAsync(Guid state_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var q = new RestRequestEx(Method.GET);
            q.Resource = "useraddresss/by_state/{state_id}";
            q.AddUrlSegment("state_id", state_id.ToString());
            q.AddParameter("skip", skip);
            q.AddParameter("take", take);
            q.AddParameter("order_by", order_by);
            q.AddParameter("descending", descending);
            return Sdk.ExecuteAsync<ListResult<UserAddressInfo>>(q);
        }

        public Task<ItemResult<UserAddressInfo>> CreateUserAddressAsync(UserAddressInfo useraddress)
        {
            var q = new RestRequestEx(Method.POST);
            q.Resource = "useraddresss";
            q.AddJsonBody(useraddress);
            return Sdk.ExecuteAsync<ItemResult<UserAddressInfo>>(q);
        }

        /// <summary>
        /// The path id names the address, and the body carries the full UserAddressInfo as JSON.
        /// </summary>
        public Task<ItemResult<UserAddressInfo>> UpdateUserAddressAsync(Guid user_address_id, UserAddressInfo useraddress)
        {
            var q = new RestRequestEx(Method.PUT);
            q.Resource = "useraddresss/{user_address_id}";
            q.AddUrlSegment("user_address_id", user_address_id.ToString());
            q.AddJsonBody(useraddress);
            return Sdk.ExecuteAsync<ItemResult<UserAddressInfo>>(q);
        }

        /// <summary>
        /// A DELETE with no body on the same path as Update; the ActionResult is returned as
        /// produced by Sdk.ExecuteAsync.
        /// </summary>
        public Task<ActionResult> DeleteUserAddressAsync(Guid user_address_id)
        {
            var q = new RestRequestEx(Method.DELETE);
            q.Resource = "useraddresss/{user_address_id}";
            q.AddUrlSegment("user_address_id", user_address_id.ToString());
            return Sdk.ExecuteAsync<ActionResult>(q);
        }
    }
}
