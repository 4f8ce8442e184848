/*
 * Wraps the userpropertyvalues REST resource in typed asynchronous calls. Each method builds a new
 * RestRequestEx with an HTTP verb and a resource template, fills path placeholders and either
 * parameters or a JSON body, then passes it to the inherited Sdk's ExecuteAsync typed to the
 * expected result. The class keeps no state of its own between calls, so the methods can be called
 * in any order. Single-row calls come back as ItemResult, row lists as ListResult, and the delete
 * as ActionResult.
 */
namespace Norrotec.SDK.Endpoints
{
    using RestSharp;
    using Norrotec.SDK.Models;
    using System;
    using System.Threading.Tasks;
    
    public class UserPropertyValueEndpoint : EndpointBase
    {
        
        /// <summary>
        /// Hands api to the EndpointBase constructor; every method below sends through the
        /// inherited Sdk member rather than a client of its own.
        /// </summary>
        public UserPropertyValueEndpoint(NorrotecSDK api) : 
                base(api)
        {
        }
        
        /// <summary>
        /// Get
        /// </summary>
        public Task<ItemResult<UserPropertyValueInfo>> GetUserPropertyValueAsync(System.Guid user_property_value_id)
        {
            RestRequestEx request = new RestRequestEx(Method.GET);
            request.Resource = "userpropertyvalues/{user_property_value_id}";
            // The segment name must match the {user_property_value_id} placeholder in Resource
            // exactly, or the braces stay in the URL; Guid.ToString() gives the hyphenated
            // 36-character form.
            request.AddUrlSegment("user_property_value_id", user_property_value_id.ToString());
            return this.Sdk.ExecuteAsync<ItemResult<UserPropertyValueInfo>>(request);
        }
        
        /// <summary>
        /// Returns rows for the given userId
        /// </summary>
        public Task<ListResult<UserPropertyValueInfo>> GetUserPropertyValueByUserAsync(System.Guid user_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            RestRequestEx request = new RestRequestEx(Method.GET);
            request.Resource = "userpropertyvalues/by_user/{user_id}";
            request.AddUrlSegment("user_id", user_id.ToString());
            // skip and take are sent as given, with no range check here; with the defaults the
            // request carries skip=0 and take=10.
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            // An empty order_by is still added as a parameter rather than left out, as is
            // descending=false.
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            return this.Sdk.ExecuteAsync<ListResult<UserPropertyValueInfo>>(request);
        }
        
        /// <summary>
        /// Returns rows for the given userPropertyChoiceId
        /// </summary>
        public Task<ListResult<UserPropertyValueInfo>> GetUserPropertyValueByUserPropertyChoiceAsync(System.Guid user_property_choice_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            RestRequestEx request = new RestRequestEx(Method.GET);
            request.Resource = "userpropertyvalues/by_userpropertychoice/{user_property_choice_id}";
            // The paging and sorting parameters are the same as in the by_user query; only the
            // path segment differs, naming the choice instead of the user.
            request.AddUrlSegment("user_property_choice_id", user_property_choice_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            return this.Sdk.ExecuteAsync<ListResult<UserPropertyValueInfo>>(request);
        }
        
        /// <summary>
        /// Create
        /// </summary>
        public Task<ItemResult<UserPropertyValueInfo>> CreateUserPropertyValueAsync(UserPropertyValueInfo userpropertyvalue)
        {
            RestRequestEx request = new RestRequestEx(Method.POST);
            request.Resource = "userpropertyvalues";
            // The model becomes the JSON body, and no id goes into the path, unlike the PUT below.
            request.AddJsonBody(userpropertyvalue);
            return this.Sdk.ExecuteAsync<ItemResult<UserPropertyValueInfo>>(request);
        }
        
        /// <summary>
        /// Replace
        /// </summary>
        public Task<ItemResult<UserPropertyValueInfo>> UpdateUserPropertyValueAsync(System.Guid user_property_value_id, UserPropertyValueInfo userpropertyvalue)
        {
            RestRequestEx request = new RestRequestEx(Method.PUT);
            request.Resource = "userpropertyvalues/{user_property_value_id}";
            // The path id picks the row to replace while the body carries the whole new model;
            // nothing here compares the path id with any id inside the body.
            request.AddUrlSegment("user_property_value_id", user_property_value_id.ToString());
            request.AddJsonBody(userpropertyvalue);
            return this.Sdk.ExecuteAsync<ItemResult<UserPropertyValueInfo>>(request);
        }
        
        /// <summary>
        /// Delete
        /// </summary>
        public Task<ActionResult> DeleteUserPropertyValueAsync(System.Guid user_property_value_id)
        {
            RestRequestEx request = new RestRequestEx(Method.DELETE);
            request.Resource = "userpropertyvalues/{user_property_value_id}";
            request.AddUrlSegment("user_property_value_id", user_property_value_id.ToString());
            // Read as ActionResult rather than ItemResult, so the caller gets no model back from a
            // delete.
            return this.Sdk.ExecuteAsync<ActionResult>(request);
        }
    }
}
