/*
 * Wraps the server's transactions routes, one method per call. Each method builds a new
 * RestRequestEx, fills route placeholders with AddUrlSegment, adds query values or a JSON body,
 * and returns the Task from Sdk.ExecuteAsync without awaiting it. Credit creation, a status change
 * and a search for transactions with credits sit beside plain get, find, create, update and delete
 * methods. The first three read replies as Transaction, while the rest use TransactionInfo. No
 * state is kept between calls beyond the SDK instance passed to the constructor.
 */
namespace Norrotec.SDK.Endpoints
{
    using System;
    using System.Threading.Tasks;
    using Newtonsoft.Json.Linq;
    using RestSharp;
    using Norrotec.SDK.Extensions;
    using Norrotec.SDK.Models;
    using Norrotec.SDK.Models.Requests;

    /// <summary>
    /// API Endpoints for the Transaction data model.
    /// </summary>
    public class TransactionEndpoint : EndpointBase
    {
        /// <summary>
        /// Posts a credit to a route with no brand in it. CreateTransactionCreditForBrandAsync
        /// below sends the same input type, but with the brand named by a route segment.
        /// </summary>
        public Task<ItemResult<Transaction>> CreateTransactionCreditAsync(
            CreditTransactionInput transaction
        )
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "transactions/credit";
            request.AddJsonBody(transaction);
            return Sdk.ExecuteAsync<ItemResult<Transaction>>(request);
        }

        public Task<ItemResult<Transaction>> CreateTransactionCreditForBrandAsync(
            Guid brand_id,
            CreditTransactionInput transaction
        )
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "transactions/brand/{brand_id}/credit";
            // brand_id fills {brand_id}, and the body is sent as given; the brand reaches the
            // server only through the path.
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddJsonBody(transaction);
            return Sdk.ExecuteAsync<ItemResult<Transaction>>(request);
        }
        
        /// <summary>
        /// The transaction id for the route is read from the input itself, so one object supplies
        /// both the path and the JSON body.
        /// </summary>
        public Task<ItemResult<Transaction>> ChangeTransactionStatusAsync(
            TransactionStatusInput transaction
        )
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "transactions/{transaction_id}/status";
            // Reading transaction_id dereferences the input, so a null input throws
            // NullReferenceException. Because the method is not async, this happens at the call,
            // before any Task exists.
            request.AddUrlSegment("transaction_id", transaction.transaction_id.ToString());
            request.AddJsonBody(transaction);
            return Sdk.ExecuteAsync<ItemResult<Transaction>>(request);
        }
        
        /// <summary>
        /// Unlike the other searches, parents_only defaults to true, so parents_only=true is sent
        /// unless the caller passes false. include_unavailable and include_expired both default to
        /// false.
        /// </summary>
        public Task<ListResult<Transaction>> FindWithAvailableCreditsAsync(
            int skip = 0,
            int take = 10,
            string keyword = "",
            string order_by = "",
            bool descending = false,
            TransactionGrantKind[] kinds = null,
            TransactionStatus? status = null,
            bool parents_only = true,
            bool include_unavailable = false,
            bool include_expired = false
            )
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "transactions/with_credits";
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            // All three booleans are always added, so the server gets explicit false values rather
            // than missing ones.
            request.AddParameter("include_expired", include_expired);
            request.AddParameter("include_unavailable", include_unavailable);
            request.AddParameter("parents_only", parents_only);
            // The kinds array goes through AddEnumParameter, while the single nullable status goes
            // through AddParameter like the other scalars.
            request.AddEnumParameter("kinds", kinds);
            request.AddParameter("status", status);
            return Sdk.ExecuteAsync<ListResult<Transaction>>(request);
        }

        /// <summary>
        /// The SDK instance is handed to EndpointBase, and every method in this class reaches the
        /// server through Sdk.ExecuteAsync.
        /// </summary>
        public TransactionEndpoint(NorrotecSDK api) : base(api)
        {
        }
        
        /// <summary>
        /// Attempts to fetch a single item by ID.
        /// </summary>
        public Task<ItemResult<TransactionInfo>> GetTransactionAsync(Guid transaction_id)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "transactions/{transaction_id}";
            // Guid.ToString() gives the hyphenated form, which replaces {transaction_id} in the
            // route.
            request.AddUrlSegment("transaction_id", transaction_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<TransactionInfo>>(request);
        }

        /// <summary>
        /// Finds a series of items based on search criteria.
        /// </summary>
        public Task<ListResult<TransactionInfo>> Find(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false, Guid? user_id_operator = null, Guid? user_id_owner = null, Guid? parent_transaction_id = null, Guid? cost_tier_id = null, Guid? global_cost_tier_id = null)
        {
            // Ten criteria map one to one onto query values of the same names. The five Guid?
            // filters are added whether set or not, and skip 0 with take 10 asks for the first ten
            // rows.
            var request = new RestRequestEx(Method.GET);
            request.Resource = "transactions";
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            request.AddParameter("user_id_operator", user_id_operator);
            request.AddParameter("user_id_owner", user_id_owner);
            request.AddParameter("parent_transaction_id", parent_transaction_id);
            request.AddParameter("cost_tier_id", cost_tier_id);
            request.AddParameter("global_cost_tier_id", global_cost_tier_id);
            return Sdk.ExecuteAsync<ListResult<TransactionInfo>>(request);
            
        }
        /// <summary>
        /// Attempts to fetch a series of items by creator.
        /// </summary>
        public Task<ListResult<TransactionInfo>> GetTransactionByCreatorAsync(Guid user_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx(Method.GET);
            // The path-based variants carry only paging and sort values; combining the user with
            // any other filter needs Find.
            request.Resource = "transactions/by_creator/{user_id}";
            request.AddUrlSegment("user_id", user_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            return Sdk.ExecuteAsync<ListResult<TransactionInfo>>(request);
            
        }
        /// <summary>
        /// Attempts to fetch a series of items by owner.
        /// </summary>
        public Task<ListResult<TransactionInfo>> GetTransactionByOwnerAsync(Guid user_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "transactions/by_owner/{user_id}";
            request.AddUrlSegment("user_id", user_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            return Sdk.ExecuteAsync<ListResult<TransactionInfo>>(request);
            
        }
        /// <summary>
        /// Attempts to fetch a series of items by parent transaction.
        /// </summary>
        public Task<ListResult<TransactionInfo>> GetTransactionByParentTransactionAsync(Guid transaction_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "transactions/by_parenttransaction/{transaction_id}";
            request.AddUrlSegment("transaction_id", transaction_id.ToString());
            // skip and take pass through unchanged, so with the default take of 10, the second
            // page of children needs skip 10.
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            return Sdk.ExecuteAsync<ListResult<TransactionInfo>>(request);
            
        }
        /// <summary>
        /// Attempts to fetch a series of items by cost tier.
        /// </summary>
        public Task<ListResult<TransactionInfo>> GetTransactionByCostTierAsync(Guid cost_tier_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx(Method.GET);
            // The cost tier goes in the path here, whereas Find takes the same kind of id as the
            // cost_tier_id query value.
            request.Resource = "transactions/by_costtier/{cost_tier_id}";
            request.AddUrlSegment("cost_tier_id", cost_tier_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            return Sdk.ExecuteAsync<ListResult<TransactionInfo>>(request);
            
        }
        /// <summary>
        /// Attempts to fetch a series of items by global cost tier.
        /// </summary>
        public Task<ListResult<TransactionInfo>> GetTransactionByGlobalCostTierAsync(Guid global_cost_tier_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx(Method.GET);
            // The global cost tier route mirrors the cost tier one above, with only the segment
            // name and placeholder differing.
            request.Resource = "transactions/by_globalcosttier/{global_cost_tier_id}";
            request.AddUrlSegment("global_cost_tier_id", global_cost_tier_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            return Sdk.ExecuteAsync<ListResult<TransactionInfo>>(request);
            
        }
        /// <summary>
        /// Attempts to create a new item.
        /// </summary>
        public Task<ItemResult<TransactionInfo>> CreateTransactionAsync(TransactionInfo transaction)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "transactions";
            // The whole TransactionInfo is sent as the JSON body to the bare collection route.
            request.AddJsonBody(transaction);
            return Sdk.ExecuteAsync<ItemResult<TransactionInfo>>(request);
        }
        
        /// <summary>
        /// Attempts to update an item.
        /// </summary>
        public Task<ItemResult<TransactionInfo>> UpdateTransactionAsync(Guid transaction_id, TransactionInfo transaction)
        {
            var request = new RestRequestEx(Method.PUT);
            request.Resource = "transactions/{transaction_id}";
            // The id in the path and the object in the body both come from the caller, and this
            // method does not compare them.
            request.AddUrlSegment("transaction_id", transaction_id.ToString());
            request.AddJsonBody(transaction);
            return Sdk.ExecuteAsync<ItemResult<TransactionInfo>>(request);
            
        }
        
        /// <summary>
        /// Attempts to delete an item.
        /// </summary>
        public Task<ActionResult> DeleteTransactionAsync(Guid transaction_id)
        {
            var request = new RestRequestEx(Method.DELETE);
            request.Resource = "transactions/{transaction_id}";
            request.AddUrlSegment("transaction_id", transaction_id.ToString());
            // Delete is read as an ActionResult, so no item comes back, only the outcome.
            return Sdk.ExecuteAsync<ActionResult>(request);
        }
    }
}
