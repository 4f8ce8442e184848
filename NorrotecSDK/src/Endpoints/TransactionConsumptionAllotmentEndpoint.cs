/*
 * Turns the transactionconsumptionallotments REST resource into typed asynchronous calls. Each
 * call assembles one RestRequestEx and returns the Sdk.ExecuteAsync task without awaiting it.
 * Besides create, read, update and delete by id, it lists allotments scoped by a parent id in the
 * path: a transaction consumption, a transaction grant allotment, or a source consumption
 * allotment. Each of these listings has paging, ordering and an optional brand_id filter. A
 * separate brand query returns the allotments available for a month. The methods keep no state of
 * their own.
 */
using System;
using System.Threading.Tasks;

using Norrotec.SDK.Models;

using RestSharp;
using Norrotec.SDK.Models.Requests;

namespace Norrotec.SDK.Endpoints
{
    /// <summary>
    /// The three scoped listings share one shape and differ only in resource template and token
    /// name. The source lookup reuses the token name transaction_consumption_allotment_id, the same
    /// name that the get, update and delete calls use for a record's own id. The name in
    /// AddUrlSegment must therefore match whichever template it fills. With defaults, each listing
    /// asks for skip=0 and take=10 and passes brand_id as null.
    /// </summary>
    public class TransactionConsumptionAllotmentEndpoint : EndpointBase
    {
        /// <summary>
        /// Puts brand_id in the path and month_utc in the query. The date is formatted with the
        /// invariant culture, which gives MM/dd/yyyy HH:mm:ss whatever the caller's locale, so the
        /// server always sees one layout. DateTime.ToString neither converts to UTC nor appends a
        /// zone or offset, so a value of any Kind is sent as its clock reading; callers must pass a
        /// UTC value themselves. No skip or take is sent, so this call offers no paging.
        /// </summary>
        public Task<ListResult<TransactionConsumptionAllotment>> GetAvailableForBrand(
                Guid brand_id,
                DateTime month_utc
            )
                => Sdk.ExecuteAsync<ListResult<TransactionConsumptionAllotment>>(new RestRequestEx(Method.GET)
                {
                    Resource = "transactionconsumptionallotments/brand/{brand_id}/available"
                }
                .AddUrlSegment("brand_id", brand_id.ToString())
                .AddParameter("month_utc", month_utc.ToString(System.Globalization.CultureInfo.InvariantCulture))
                );
        /// <summary>
        /// Hands the SDK instance to EndpointBase; it sits after GetAvailableForBrand, and
        /// declaration order has no effect. Create posts the model alone as a JSON body, while
        /// update sends the target id in the path and the model as JSON in the same PUT. Delete
        /// returns only an ActionResult, not the removed record.
        /// </summary>
        public TransactionConsumptionAllotmentEndpoint(NorrotecSDK api) : base(api) { }

        /// <summary>
        /// HTTP GET transactionconsumptionallotments/{transaction_consumption_allotment_id}
        /// </summary>
        public Task<ItemResult<TransactionConsumptionAllotmentInfo>> GetTransactionConsumptionAllotmentAsync(Guid transaction_consumption_allotment_id)
            => Sdk.ExecuteAsync<ItemResult<TransactionConsumptionAllotmentInfo>>(new RestRequestEx(Method.GET)
            {
                Resource = "transactionconsumptionallotments/{transaction_consumption_allotment_id}"
            }
            .AddUrlSegment("transaction_consumption_allotment_id", transaction_consumption_allotment_id.ToString())
            );

        /// <summary>
        /// HTTP GET transactionconsumptionallotments/by_transactionconsumption/{transaction_consumption_id}
        /// </summary>
        public Task<ListResult<TransactionConsumptionAllotmentInfo>> GetTransactionConsumptionAllotmentByTransactionConsumptionAsync(
            Guid transaction_consumption_id,
            int skip = 0,
            int take = 10,
            string order_by = "",
            bool descending = false,
            Guid? brand_id = null)
            => Sdk.ExecuteAsync<ListResult<TransactionConsumptionAllotmentInfo>>(new RestRequestEx(Method.GET)
            {
                Resource = "transactionconsumptionallotments/by_transactionconsumption/{transaction_consumption_id}"
            }
            .AddUrlSegment("transaction_consumption_id", transaction_consumption_id.ToString())
            .AddParameter("skip", skip)
            .AddParameter("take", take)
            .AddParameter("order_by", order_by)
            .AddParameter("descending", descending)
            .AddParameter("brand_id", brand_id)
            );

        /// <summary>
        /// HTTP GET transactionconsumptionallotments/by_transactiongrantallotment/{transaction_grant_allotment_id}
        /// </summary>
        public Task<ListResult<TransactionConsumptionAllotmentInfo>> GetTransactionConsumptionAllotmentByTransactionGrantAllotmentAsync(
            Guid transaction_grant_allotment_id,
            int skip = 0,
            int take = 10,
            string order_by = "",
            bool descending = false,
            Guid? brand_id = null)
            => Sdk.ExecuteAsync<ListResult<TransactionConsumptionAllotmentInfo>>(new RestRequestEx(Method.GET)
            {
                Resource = "transactionconsumptionallotments/by_transactiongrantallotment/{transaction_grant_allotment_id}"
            }
            .AddUrlSegment("transaction_grant_allotment_id", transaction_grant_allotment_id.ToString())
            .AddParameter("skip", skip)
            .AddParameter("take", take)
            .AddParameter("order_by", order_by)
            .AddParameter("descending", descending)
            .AddParameter("brand_id", brand_id)
            );

        /// <summary>
        /// HTTP GET transactionconsumptionallotments/by_transactionconsumptionallotmentsource/{transaction_consumption_allotment_id}
        /// </summary>
        public Task<ListResult<TransactionConsumptionAllotmentInfo>> GetTransactionConsumptionAllotmentByTransactionConsumptionAllotmentSourceAsync(
            Guid transaction_consumption_allotment_id,
            int skip = 0,
            int take = 10,
            string order_by = "",
            bool descending = false,
            Guid? brand_id = null)
            => Sdk.ExecuteAsync<ListResult<TransactionConsumptionAllotmentInfo>>(new RestRequestEx(Method.GET)
            {
                Resource = "transactionconsumptionallotments/by_transactionconsumptionallotmentsource/{transaction_consumption_allotment_id}"
            }
            .AddUrlSegment("transaction_consumption_allotment_id", transaction_consumption_allotment_id.ToString())
            .AddParameter("skip", skip)
            .AddParameter("take", take)
            .AddParameter("order_by", order_by)
            .AddParameter("descending", descending)
            .AddParameter("brand_id", brand_id)
            );

        /// <summary>
        /// HTTP POST transactionconsumptionallotments
        /// </summary>
        public Task<ItemResult<TransactionConsumptionAllotmentInfo>> CreateTransactionConsumptionAllotmentAsync(TransactionConsumptionAllotmentInfo transactionconsumptionallotment)
            => Sdk.ExecuteAsync<ItemResult<TransactionConsumptionAllotmentInfo>>(new RestRequestEx(Method.POST)
            {
                Resource = "transactionconsumptionallotments"
            }
            .AddJsonBody(transactionconsumptionallotment)
            );

        /// <summary>
        /// HTTP PUT transactionconsumptionallotments/{transaction_consumption_allotment_id}
        /// </summary>
        public Task<ItemResult<TransactionConsumptionAllotmentInfo>> UpdateTransactionConsumptionAllotmentAsync(Guid transaction_consumption_allotment_id, TransactionConsumptionAllotmentInfo transactionconsumptionallotment)
            => Sdk.ExecuteAsync<ItemResult<TransactionConsumptionAllotmentInfo>>(new RestRequestEx(Method.PUT)
            {
                Resource = "transactionconsumptionallotments/{transaction_consumption_allotment_id}"
            }
            .AddUrlSegment("transaction_consumption_allotment_id", transaction_consumption_allotment_id.ToString())
            .AddJsonBody(transactionconsumptionallotment)
            );

        /// <summary>
        /// HTTP DELETE transactionconsumptionallotments/{transaction_consumption_allotment_id}
        /// </summary>
        public Task<ActionResult> DeleteTransactionConsumptionAllotmentAsync(Guid transaction_consumption_allotment_id)
            => Sdk.ExecuteAsync<ActionResult>(new RestRequestEx(Method.DELETE)
            {
                Resource = "transactionconsumptionallotments/{transaction_consumption_allotment_id}"
            }
            .AddUrlSegment("transaction_consumption_allotment_id", transaction_consumption_allotment_id.ToString())
            );

    }
}
