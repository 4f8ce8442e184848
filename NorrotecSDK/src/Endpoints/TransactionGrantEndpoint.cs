/*
 * Wraps the transaction-grant REST resource. Each public method builds one request, fills its path
 * placeholders from Guid arguments, and adds either query parameters or a JSON body. It then
 * returns the task from Sdk.ExecuteAsync without awaiting it, so sending, errors and
 * deserialization are left to that call. The class holds no state of its own beyond the SDK object
 * given to its base, so the methods can be called in any order.
 */
using RestSharp;
using Norrotec.SDK.Models;
using Norrotec.SDK.Models.Requests;
using System;
using System.Threading.Tasks;

namespace Norrotec.SDK.Endpoints
{
    public class TransactionGrantEndpoint : EndpointBase
    {
        /// <summary>
        /// Reads the credits view of one grant nested under a transaction, typed as
        /// TransactionGrant rather than the TransactionGrantInfo the CRUD calls use. AddUrlSegment
        /// fills placeholders by name, so adding transaction_grant_id before transaction_id still
        /// gives transactiongrants/{transaction}/credits/{grant}/available.
        /// </summary>
        public Task<ItemResult<TransactionGrant>> GetAvailableCreditsAsync(Guid transaction_id, Guid transaction_grant_id)
        {
            var q = new RestRequestEx(Method.GET);
            q.Resource = "transactiongrants/{transaction_id}/credits/{transaction_grant_id}/available";
            q.AddUrlSegment("transaction_grant_id", transaction_grant_id.ToString());
            q.AddUrlSegment("transaction_id", transaction_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<TransactionGrant>>(q);
        }

        /// <summary>
        /// Same request shape as the credits call, differing only in the allotments path segment.
        /// </summary>
        public Task<ItemResult<TransactionGrant>> GetAvailableAllotmentsAsync(Guid transaction_id, Guid transaction_grant_id)
        {
            var q = new RestRequestEx(Method.GET);
            q.Resource = "transactiongrants/{transaction_id}/allotments/{transaction_grant_id}/available";
            q.AddUrlSegment("transaction_grant_id", transaction_grant_id.ToString());
            q.AddUrlSegment("transaction_id", transaction_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<TransactionGrant>>(q);
        }

        /// <summary>
        /// Hands the SDK object to EndpointBase, which supplies the inherited Sdk member that every
        /// method here sends through.
        /// </summary>
        public TransactionGrantEndpoint(NorrotecSDK api) :
            base(api)
        {
        }

        /// <summary>
        /// Unlike Update and Delete, this read path carries both the transaction id and the grant
        /// id.
        /// </summary>
        public Task<ItemResult<TransactionGrantInfo>> GetTransactionGrantAsync(Guid transaction_id, Guid transaction_grant_id)
        {
            var q = new RestRequestEx(Method.GET);
            q.Resource = "transactiongrants/{transaction_id}/{transaction_grant_id}";
            q.AddUrlSegment("transaction_grant_id", transaction_grant_id.ToString());
            q.AddUrlSegment("transaction_id", transaction_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<TransactionGrantInfo>>(q);
        }

        /// <summary>
        /// Lists the grants of one transaction. All four paging values are added on every call, so
        /// a call with only an id still sends skip 0, take 10, an empty order_by and descending
        /// false.
        /// </summary>
        public Task<ListResult<TransactionGrantInfo>> GetTransactionGrantByTransactionAsync(Guid transaction_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var q = new RestRequestEx(Method.GET);
            q.Resource = "transactiongrants/by_transaction/{transaction_id}";
            q.AddUrlSegment("transaction_id", transaction_id.ToString());
            q.AddParameter("skip", skip);
            q.AddParameter("take", take);
            q.AddParameter("order_by", order_by);
            q.AddParameter("descending", descending);
            return Sdk.ExecuteAsync<ListResult<TransactionGrantInfo>>(q);
        }

        /// <summary>
        /// Create has no id in the path; the whole TransactionGrantInfo is serialized as the JSON
        /// body.
        /// </summary>
        public Task<ItemResult<TransactionGrantInfo>> CreateTransactionGrantAsync(TransactionGrantInfo transactiongrant)
        {
            var q = new RestRequestEx(Method.POST);
            q.Resource = "transactiongrants";
            q.AddJsonBody(transactiongrant);
            return Sdk.ExecuteAsync<ItemResult<TransactionGrantInfo>>(q);
        }

        /// <summary>
        /// Only the grant id is in this path, with no transaction id, and the full object goes as
        /// the JSON body.
        /// </summary>
        public Task<ItemResult<TransactionGrantInfo>> UpdateTransactionGrantAsync(Guid transaction_grant_id, TransactionGrantInfo transactiongrant)
        {
            var q = new RestRequestEx(Method.PUT);
            q.Resource = "transactiongrants/{transaction_grant_id}";
            q.AddUrlSegment("transaction_grant_id", transaction_grant_id.ToString());
            q.AddJsonBody(transactiongrant);
            return Sdk.ExecuteAsync<ItemResult<TransactionGrantInfo>>(q);
        }

        /// <summary>
        /// Sends a DELETE with no body to the same path Update uses, and returns an ActionResult
        /// rather than an item.
        /// </summary>
        public Task<ActionResult> DeleteTransactionGrantAsync(Guid transaction_grant_id)
        {
            var q = new RestRequestEx(Method.DELETE);
            q.Resource = "transactiongrants/{transaction_grant_id}";
            q.AddUrlSegment("transaction_grant_id", transaction_grant_id.ToString());
            return Sdk.ExecuteAsync<ActionResult>(q);
        }
    }
}
