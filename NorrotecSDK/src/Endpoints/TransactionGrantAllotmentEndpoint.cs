/*
 * Wraps the transactiongrantallotments routes: fetch one by id, list by transaction grant or by
 * action config, create, update and delete. Each method builds a new RestRequestEx, fills route
 * placeholders with AddUrlSegment, adds paging query values or a JSON body, and returns the Task
 * from Sdk.ExecuteAsync without awaiting it. Nothing is kept between calls beyond the SDK instance
 * given to the constructor, so the methods do not depend on call order.
 */
namespace Norrotec.SDK.Endpoints
{
    using System;
    using System.Threading.Tasks;
    using Newtonsoft.Json.Linq;
    using RestSharp;
    using Norrotec.SDK.Extensions;
    using Norrotec.SDK.Models;

    /// <summary>
    /// API Endpoints for the TransactionGrantAllotment data model.
    /// </summary>
    public class TransactionGrantAllotmentEndpoint : EndpointBase
    {
        /// <summary>
        /// The SDK instance is handed to EndpointBase, and each method here sends its request
        /// through Sdk.ExecuteAsync.
        /// </summary>
        public TransactionGrantAllotmentEndpoint(NorrotecSDK api) : base(api)
        {
        }

        /// <summary>
        /// Attempts to fetch a single item by ID.
        /// </summary>
        public Task<ItemResult<TransactionGrantAllotmentInfo>> GetTransactionGrantAllotmentAsync(
            Guid transaction_grant_allotment_id
        )
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "transactiongrantallotments/{transaction_grant_allotment_id}";
            // Guid.ToString() gives the hyphenated form that replaces the
            // {transaction_grant_allotment_id} placeholder.
            request.AddUrlSegment("transaction_grant_allotment_id", transaction_grant_allotment_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<TransactionGrantAllotmentInfo>>(request);
        }

        /// <summary>
        /// Attempts to fetch a series of items by transaction grant.
        /// </summary>
        public Task<ListResult<TransactionGrantAllotmentInfo>> GetTransactionGrantAllotmentByTransactionGrantAsync(
            Guid transaction_grant_id,
            int skip = 0,
            int take = 10,
            string order_by = "",
            bool descending = false
        )
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "transactiongrantallotments/by_transactiongrant/{transaction_grant_id}";
            request.AddUrlSegment("transaction_grant_id", transaction_grant_id.ToString());
            // skip and take pass through unchanged, so the paging arithmetic is the caller's: with
            // take 10, zero-based page 3 needs skip 30.
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            return Sdk.ExecuteAsync<ListResult<TransactionGrantAllotmentInfo>>(request);
        }

        /// <summary>
        /// Attempts to fetch a series of items by action config.
        /// </summary>
        public Task<ListResult<TransactionGrantAllotmentInfo>> GetTransactionGrantAllotmentByActionConfigAsync(
            Guid action_config_id,
            int skip = 0,
            int take = 10,
            string order_by = "",
            bool descending = false
        )
        {
            var request = new RestRequestEx(Method.GET);
            // The action config id goes in the path, so this list is keyed by action config rather
            // than by grant; the paging and sort values are the same.
            request.Resource = "transactiongrantallotments/by_actionconfig/{action_config_id}";
            request.AddUrlSegment("action_config_id", action_config_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            return Sdk.ExecuteAsync<ListResult<TransactionGrantAllotmentInfo>>(request);
        }

        /// <summary>
        /// Attempts to create a new item.
        /// </summary>
        public Task<ItemResult<TransactionGrantAllotmentInfo>> CreateTransactionGrantAllotmentAsync(
            TransactionGrantAllotmentInfo transactiongrantallotment
        )
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "transactiongrantallotments";
            // The whole info object is serialized as the JSON body of the POST to the bare
            // collection route.
            request.AddJsonBody(transactiongrantallotment);
            return Sdk.ExecuteAsync<ItemResult<TransactionGrantAllotmentInfo>>(request);
        }

        /// <summary>
        /// Attempts to update an item.
        /// </summary>
        public Task<ItemResult<TransactionGrantAllotmentInfo>> UpdateTransactionGrantAllotmentAsync(
            Guid transaction_grant_allotment_id,
            TransactionGrantAllotmentInfo transactiongrantallotment
        )
        {
            var request = new RestRequestEx(Method.PUT);
            request.Resource = "transactiongrantallotments/{transaction_grant_allotment_id}";
            request.AddUrlSegment("transaction_grant_allotment_id", transaction_grant_allotment_id.ToString());
            // The id in the path and the object in the body both come from the caller, and nothing
            // here checks that they match.
            request.AddJsonBody(transactiongrantallotment);
            return Sdk.ExecuteAsync<ItemResult<TransactionGrantAllotmentInfo>>(request);
        }

        /// <summary>
        /// Attempts to delete an item.
        /// </summary>
        public Task<ActionResult> DeleteTransactionGrantAllotmentAsync(
            Guid transaction_grant_allotment_id
        )
        {
            var request = new RestRequestEx(Method.DELETE);
            request.Resource = "transactiongrantallotments/{transaction_grant_allotment_id}";
            request.AddUrlSegment("transaction_grant_allotment_id", transaction_grant_allotment_id.ToString());
            // Delete is read as an ActionResult, so the caller gets only the outcome and no item.
            return Sdk.ExecuteAsync<ActionResult>(request);
        }
    }
}
