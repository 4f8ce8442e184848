/*
 * Covers the user-operation-offer resource with a list of active offers, a fetch by id, a keyword
 * search with paging and sorting, and create, update and delete. Every method builds one request
 * and returns the task from Sdk.ExecuteAsync unawaited. GetActiveAsync differs from the rest in
 * two ways: it builds a plain RestSharp.RestRequest, and it returns UserOperationOfferSlim items
 * where the others use UserOperationOfferInfo.
 */
using System.Threading.Tasks;
using System;
using Norrotec.SDK.Models;

namespace Norrotec.SDK.Endpoints
{
    public class UserOperationOfferEndpoint : EndpointBase
    {
        /// <summary>
        /// Takes no arguments and adds no skip or take, so any limit on how many active offers come
        /// back is set by the server.
        /// </summary>
        public Task<ListResult<UserOperationOfferSlim>> GetActiveAsync()
        {
            // This request is built from RestSharp.RestRequest directly, unlike every other
            // request in this class, so anything RestRequestEx adds does not apply here.
            var request = new RestSharp.RestRequest(RestSharp.Method.GET)
            {
                 Resource = "useroperationoffers/active"
            };

            return Sdk.ExecuteAsync<ListResult<UserOperationOfferSlim>>(request);
        }

        /// <summary>
        /// Hands api to EndpointBase; the constructor sits below GetActiveAsync, but member order
        /// has no effect in C#.
        /// </summary>
        public UserOperationOfferEndpoint(NorrotecSDK api) : base(api)
        {
        }

        /// <summary>
        /// Get a UserOperationOffer specified by id.
        /// </summary>
        public Task<ItemResult<UserOperationOfferInfo>> GetUserOperationOfferAsync(Guid user_operation_offer_id)
        {
            // AddUrlSegment below must use the same name as the braces here for the id to land in
            // the path.
            var request = new RestRequestEx(RestSharp.Method.GET)
            {
                Resource = "useroperationoffers/{user_operation_offer_id}"
            };

            // Required Path Parameters
            request.AddUrlSegment("user_operation_offer_id", user_operation_offer_id.ToString());
           
            return Sdk.ExecuteAsync<ItemResult<UserOperationOfferInfo>>(request);
        }
        
        /// <summary>
        /// Find UserOperationOffer that match only the provided parameters.
        /// </summary>
        /// <param name="keyword">Matches against details of incentives campaigns, including charity's name and currency symbol.</param>
        public Task<ListResult<UserOperationOfferInfo>> Find(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false)
        {
            // Unlike the other lookups, this search has no path segment, so all filtering goes
            // through named parameters on the collection path.
            var request = new RestRequestEx(RestSharp.Method.GET)
            {
                Resource = "useroperationoffers"
            };

            // Paging
            request.AddParameter("skip", skip);
            // Defaults send skip=0 and take=10, and both are forwarded unchecked.
            request.AddParameter("take", take);
            
            // Sorting
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            
            // keyword is added last and is sent even at its default, so the server receives a
            // keyword parameter on every search.
            request.AddParameter("keyword", keyword);

            return Sdk.ExecuteAsync<ListResult<UserOperationOfferInfo>>(request);
        }

        /// <summary>
        /// Create UserOperationOffer. Returns UserOperationOffer created.
        /// </summary>
        public Task<ItemResult<UserOperationOfferInfo>> CreateUserOperationOfferAsync(UserOperationOfferInfo useroperationoffer)
        {
            // A create posts to the collection path with no id in the URL, so the offer's data
            // travels only in the JSON body.
            var request = new RestRequestEx(RestSharp.Method.POST)
            {
                Resource = "useroperationoffers"
            };
           
            // Body Content
            request.AddJsonBody(useroperationoffer);

            return Sdk.ExecuteAsync<ItemResult<UserOperationOfferInfo>>(request);
        }

        /// <summary>
        /// Update a UserOperationOffer. Returns UserOperationOffer updated.
        /// </summary>
        public Task<ItemResult<UserOperationOfferInfo>> UpdateUserOperationOfferAsync(Guid user_operation_offer_id, UserOperationOfferInfo useroperationoffer)
        {
            // The path id and the body are set separately, and nothing here checks that they refer
            // to the same offer.
            var request = new RestRequestEx(RestSharp.Method.PUT)
            {
                Resource = "useroperationoffers/{user_operation_offer_id}"
            };

            // Required Path Parameters
            request.AddUrlSegment("user_operation_offer_id", user_operation_offer_id.ToString());
           
            // Body Content
            request.AddJsonBody(useroperationoffer);

            return Sdk.ExecuteAsync<ItemResult<UserOperationOfferInfo>>(request);
        }

        /// <summary>
        /// Delete the UserOperationOffer specified by Guid.
        /// </summary>
        public Task<ActionResult> DeleteUserOperationOfferAsync(Guid user_operation_offer_id)
        {
            // No body is attached, so the offer to delete is identified solely by the path Guid.
            var request = new RestRequestEx(RestSharp.Method.DELETE)
            {
                 Resource = "useroperationoffers/{user_operation_offer_id}"
            };

            // Required Path Parameters
            request.AddUrlSegment("user_operation_offer_id", user_operation_offer_id.ToString());
            
            // ActionResult carries no offer back to the caller.
            return Sdk.ExecuteAsync<ActionResult>(request);
        }
    }
}
