/*
 * Wraps the user-attribute REST resource in six calls: fetch one by id, page through those tied to
 * a user or to an attribution, create, update and delete. Each method builds a RestRequestEx with
 * an HTTP verb and a resource template, fills any {placeholder} from its Guid argument, and
 * attaches query values or a JSON body. It then hands the request to Sdk.ExecuteAsync and returns
 * that task unawaited. The methods keep no state between calls, so they can be called in any
 * order.
 */
using System.Threading.Tasks;
using System;
using Norrotec.SDK.Models;

namespace Norrotec.SDK.Endpoints
{
    public class UserAttributeEndpoint : EndpointBase
    {
        /// <summary>
        /// Passes api on to EndpointBase and adds nothing of its own; Sdk, used by every method
        /// below, is not declared in this class.
        /// </summary>
        public UserAttributeEndpoint(NorrotecSDK api) : base(api)
        {
        }

        /// <summary>
        /// Get a UserAttribute specified by id.
        /// </summary>
        public Task<ItemResult<UserAttributeInfo>> GetUserAttributeAsync(Guid user_attribute_id)
        {
            // AddUrlSegment fills the braces in the Resource template by name, so the segment name
            // must match the text inside them exactly, or the literal {user_attribute_id} stays in
            // the path.
            var request = new RestRequestEx(RestSharp.Method.GET)
            {
                Resource = "userattributes/{user_attribute_id}"
            };

            // Required Path Parameters
            request.AddUrlSegment("user_attribute_id", user_attribute_id.ToString());
           
            // Guid.ToString() gives the hyphenated 36-character form, so the path becomes
            // userattributes/ followed by that id; the task is returned without await, leaving the
            // caller to await the ItemResult.
            return Sdk.ExecuteAsync<ItemResult<UserAttributeInfo>>(request);
        }
        
        /// <summary>
        /// Get a list of UserAttribute by user.
        /// </summary>
        /// <param name="user_id">User that added the UserAttribute.</param>
        public Task<ListResult<UserAttributeInfo>> GetUserAttributeByUserAsync(Guid user_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            // The user id fills the path placeholder, while paging and sorting travel as separate
            // named parameters.
            var request = new RestRequestEx(RestSharp.Method.GET)
            {
                Resource = "userattributes/by_user/{user_id}"
            };

            // Required Path Parameters
            request.AddUrlSegment("user_id", user_id.ToString());
            
            // Paging
            request.AddParameter("skip", skip);
            // A caller who passes only user_id still sends skip=0 and take=10; both are forwarded
            // unchecked, so a negative skip or a zero take reaches the server as given.
            request.AddParameter("take", take);
            
            // Sorting
            request.AddParameter("order_by", order_by);
            // order_by and descending are added even at their defaults, so every request states
            // all four paging and sorting values.
            request.AddParameter("descending", descending);

            return Sdk.ExecuteAsync<ListResult<UserAttributeInfo>>(request);
        }
        
        /// <summary>
        /// Get a list of UserAttribute by attribution.
        /// </summary>
        /// <param name="attribution_id">Attribution that added the UserAttribute.</param>
        public Task<ListResult<UserAttributeInfo>> GetUserAttributeByAttributionAsync(Guid attribution_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            // Same shape as the user lookup above; only the path and the Guid that fills it
            // differ.
            var request = new RestRequestEx(RestSharp.Method.GET)
            {
                Resource = "userattributes/by_attribution/{attribution_id}"
            };

            // Required Path Parameters
            request.AddUrlSegment("attribution_id", attribution_id.ToString());
            
            // Paging
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            
            // Sorting
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);

            return Sdk.ExecuteAsync<ListResult<UserAttributeInfo>>(request);
        }

        /// <summary>
        /// Create UserAttribute. Returns UserAttribute created.
        /// </summary>
        public Task<ItemResult<UserAttributeInfo>> CreateUserAttributeAsync(UserAttributeInfo userattribute)
        {
            // The POST goes to the collection path with no id in the URL, so the new record's data
            // reaches the server only through the JSON body.
            var request = new RestRequestEx(RestSharp.Method.POST)
            {
                Resource = "userattributes"
            };
           
            // Body Content
            request.AddJsonBody(userattribute);

            return Sdk.ExecuteAsync<ItemResult<UserAttributeInfo>>(request);
        }

        /// <summary>
        /// Update a UserAttribute. Returns UserAttribute updated.
        /// </summary>
        public Task<ItemResult<UserAttributeInfo>> UpdateUserAttributeAsync(Guid user_attribute_id, UserAttributeInfo userattribute)
        {
            // The id is sent twice in effect: in the path and possibly inside the body object;
            // nothing here checks that the two agree.
            var request = new RestRequestEx(RestSharp.Method.PUT)
            {
                Resource = "userattributes/{user_attribute_id}"
            };

            // Required Path Parameters
            request.AddUrlSegment("user_attribute_id", user_attribute_id.ToString());
           
            // Body Content
            request.AddJsonBody(userattribute);

            return Sdk.ExecuteAsync<ItemResult<UserAttributeInfo>>(request);
        }

        /// <summary>
        /// Delete the UserAttribute specified by Guid.
        /// </summary>
        public Task<ActionResult> DeleteUserAttributeAsync(Guid user_attribute_id)
        {
            // This DELETE carries no body, so only the path id identifies the record.
            var request = new RestRequestEx(RestSharp.Method.DELETE)
            {
                 Resource = "userattributes/{user_attribute_id}"
            };

            // Required Path Parameters
            request.AddUrlSegment("user_attribute_id", user_attribute_id.ToString());
            
            // The result type is ActionResult, so the caller gets no record back from a delete.
            return Sdk.ExecuteAsync<ActionResult>(request);
        }
    }
}
