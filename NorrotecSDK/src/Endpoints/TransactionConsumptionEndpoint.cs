/*
 * Wraps the server's transactionconsumptions routes in C# methods, one per call. Each method
 * builds a new RestRequestEx with its HTTP verb and sets a route template whose {name}
 * placeholders AddUrlSegment fills. It then adds query values or a JSON body and returns the Task
 * from Sdk.ExecuteAsync without awaiting it. The type argument to ExecuteAsync decides whether the
 * reply is read as an ItemResult, a ListResult or an ActionResult. Apart from the SDK instance
 * given to the constructor, no state is kept between calls, so the methods do not depend on one
 * another or on call order.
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
    using Norrotec.SDK.Models.Responses;

    /// <summary>
    /// API Endpoints for the TransactionConsumption data model.
    /// </summary>
    public class TransactionConsumptionEndpoint : EndpointBase
    {
        /// <summary>
        /// Lists the consumptions still available to the brand for the month containing month_utc.
        /// The DateTime goes out as a query value, so its Kind and time of day reach the server as
        /// formatted in the invariant culture.
        /// </summary>
        public Task<ListResult<TransactionConsumption>> GetAvailableForBrandAsync(
            Guid brand_id,
            DateTime month_utc)
        {
            // A new request per call keeps the segments and query values of one call out of the
            // next.
            var request = new RestRequestEx(Method.GET);
            request.Resource = "transactionconsumptions/brand/{brand_id}/available";
            // Guid.ToString() gives the hyphenated 36-character form, and AddUrlSegment puts it in
            // place of {brand_id} in the Resource template.
            request.AddUrlSegment("brand_id", brand_id.ToString());
            // The invariant general format is month/day/year followed by 24-hour time, with no
            // offset or Kind marker. The string alone therefore does not tell the server that the
            // value is UTC, and a value at midnight still goes out with 00:00:00 appended.
            request.AddParameter("month_utc", month_utc.ToString(System.Globalization.CultureInfo.InvariantCulture));

            // The generic argument tells Sdk.ExecuteAsync to read the reply as a list wrapper of
            // TransactionConsumption, not the Info model used by the methods further down.
            return Sdk.ExecuteAsync<ListResult<TransactionConsumption>>(request);
        }
        
        
        /// <summary>
        /// Pages through a brand's consumptions with their allotments. skip and take are forwarded
        /// unchanged, so the paging arithmetic is the caller's: with take 25, zero-based page 2
        /// needs skip 50. Unlike the other list methods here, skip and take have no defaults and
        /// must be given.
        /// </summary>
        public Task<ListResult<TransactionConsumptionWithAllotments>> GetForBrandAsync(
            Guid brand_id,
            int skip,
            int take,
            string order_by = "",
            bool descending = false,
            TransactionConsumptionKind? consumption_kind = null,
            Guid? parent_consumption_id = null,
            TransactionGrantKind[] grant_kinds = null,
            bool expired_only = false,
            int? version = null,
            TransactionConsumptionKind[] excluded_consumption_kinds = null
        )
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "transactionconsumptions/brand/{brand_id}";
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            // order_by and descending are added even at their defaults, so every request carries
            // both; an empty order_by still goes out under its name.
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            // The nullable filters are handed to AddParameter as they are, with or without a
            // value; this method itself drops none of them when null.
            request.AddParameter("consumption_kind", consumption_kind);
            request.AddParameter("parent_consumption_id", parent_consumption_id);
            request.AddParameter("version", version);
            request.AddParameter("expired_only", expired_only);
            // The array filters go through AddEnumParameter from the SDK's extensions rather than
            // AddParameter; a null array, the default, is passed on to it unchanged.
            request.AddEnumParameter("grant_kinds", grant_kinds);
            request.AddEnumParameter("excluded_consumption_kinds", excluded_consumption_kinds);
            return Sdk.ExecuteAsync<ListResult<TransactionConsumptionWithAllotments>>(request);
        }

        /// <summary>
        /// Sends the input as a JSON body to the brand's consumption route, with the brand named
        /// only by the URL segment. The reply is typed as a plain TransactionConsumption, not the
        /// WithAllotment input form that was sent.
        /// </summary>
        public Task<ItemResult<TransactionConsumption>> CreateForBrandAsync(
            TransactionConsumptionWithAllotmentInput input,
            Guid brand_id
        )
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "transactionconsumptions/brand/{brand_id}";
            request.AddUrlSegment("brand_id", brand_id.ToString());
            // AddJsonBody serializes the whole input object as the request body.
            request.AddJsonBody(input);
            return Sdk.ExecuteAsync<ItemResult<TransactionConsumption>>(request);
        }

        /// <summary>
        /// Reads one consumption's aggregate balance. Despite lacking the Async suffix, it returns
        /// a Task like the rest and must be awaited.
        /// </summary>
        public Task<ItemResult<TransactionConsumptionAggregateBalance>> GetBalance(
            Guid transaction_consumption_id
        )
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "transactionconsumptions/{transaction_consumption_id}/balance";
            request.AddUrlSegment("transaction_consumption_id", transaction_consumption_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<TransactionConsumptionAggregateBalance>>(request);
        }

        /// <summary>
        /// The SDK instance is handed to EndpointBase; each method in this class sends its request
        /// through Sdk.ExecuteAsync.
        /// </summary>
        public TransactionConsumptionEndpoint(NorrotecSDK api) : base(api)
        {
        }
        
        /// <summary>
        /// Attempts to fetch a single item by ID.
        /// </summary>
        public Task<ItemResult<TransactionConsumptionInfo>> GetTransactionConsumptionAsync(Guid transaction_consumption_id)
        {
            // The id fills the single {transaction_consumption_id} placeholder, and the reply is
            // read as TransactionConsumptionInfo rather than the TransactionConsumption model of
            // the brand-scoped methods above.
            var request = new RestRequestEx(Method.GET);
            request.Resource = "transactionconsumptions/{transaction_consumption_id}";
            request.AddUrlSegment("transaction_consumption_id", transaction_consumption_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<TransactionConsumptionInfo>>(request);
        }

        /// <summary>
        /// Finds a series of items based on search criteria.
        /// </summary>
        public Task<ListResult<TransactionConsumptionInfo>> Find(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false, Guid? brand_id = null, Guid? transaction_grant_id = null, Guid? user_id_operator = null, Guid? parent_transaction_consumption_id = null, Guid? transaction_consumption_source_id = null)
        {
            // Every criterion becomes a query value of the same name. The Guid? filters are added
            // whether or not they are set, and the defaults of skip 0 and take 10 ask for the
            // first ten rows.
            var request = new RestRequestEx(Method.GET);
            request.Resource = "transactionconsumptions";
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            request.AddParameter("brand_id", brand_id);
            request.AddParameter("transaction_grant_id", transaction_grant_id);
            request.AddParameter("user_id_operator", user_id_operator);
            request.AddParameter("parent_transaction_consumption_id", parent_transaction_consumption_id);
            request.AddParameter("transaction_consumption_source_id", transaction_consumption_source_id);
            return Sdk.ExecuteAsync<ListResult<TransactionConsumptionInfo>>(request);
            
        }
        /// <summary>
        /// Attempts to fetch a series of items by brand.
        /// </summary>
        public Task<ListResult<TransactionConsumptionInfo>> GetTransactionConsumptionByBrandAsync(Guid brand_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx(Method.GET);
            // Uses the same paging and sort values as Find, but the brand here is a route segment
            // rather than a query filter, and no other filters can be combined with it.
            request.Resource = "transactionconsumptions/by_brand/{brand_id}";
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            return Sdk.ExecuteAsync<ListResult<TransactionConsumptionInfo>>(request);
            
        }
        /// <summary>
        /// Attempts to fetch a series of items by transaction grant.
        /// </summary>
        public Task<ListResult<TransactionConsumptionInfo>> GetTransactionConsumptionByTransactionGrantAsync(Guid transaction_grant_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "transactionconsumptions/by_transactiongrant/{transaction_grant_id}";
            request.AddUrlSegment("transaction_grant_id", transaction_grant_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            return Sdk.ExecuteAsync<ListResult<TransactionConsumptionInfo>>(request);
            
        }
        /// <summary>
        /// Attempts to fetch a series of items by operator.
        /// </summary>
        public Task<ListResult<TransactionConsumptionInfo>> GetTransactionConsumptionByOperatorAsync(Guid user_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "transactionconsumptions/by_operator/{user_id}";
            request.AddUrlSegment("user_id", user_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            return Sdk.ExecuteAsync<ListResult<TransactionConsumptionInfo>>(request);
            
        }
        /// <summary>
        /// Attempts to fetch a series of items by parent transaction consumption.
        /// </summary>
        public Task<ListResult<TransactionConsumptionInfo>> GetTransactionConsumptionByTransactionConsumptionAsync(Guid transaction_consumption_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx(Method.GET);
            // The Guid goes into the by_transactionconsumption route, so this list is keyed by
            // another consumption rather than by a brand or a grant.
            request.Resource = "transactionconsumptions/by_transactionconsumption/{transaction_consumption_id}";
            request.AddUrlSegment("transaction_consumption_id", transaction_consumption_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            return Sdk.ExecuteAsync<ListResult<TransactionConsumptionInfo>>(request);
            
        }
        /// <summary>
        /// Attempts to fetch a series of items by transaction consumption source.
        /// </summary>
        public Task<ListResult<TransactionConsumptionInfo>> GetTransactionConsumptionByTransactionConsumptionSourceAsync(Guid transaction_consumption_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx(Method.GET);
            // The Guid fills the segment after by_transactionconsumptionsource, whatever its
            // parameter name suggests, so callers pass the source's id here.
            request.Resource = "transactionconsumptions/by_transactionconsumptionsource/{transaction_consumption_id}";
            request.AddUrlSegment("transaction_consumption_id", transaction_consumption_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            return Sdk.ExecuteAsync<ListResult<TransactionConsumptionInfo>>(request);
            
        }
        /// <summary>
        /// Attempts to create a new item.
        /// </summary>
        public Task<ItemResult<TransactionConsumptionInfo>> CreateTransactionConsumptionAsync(TransactionConsumptionInfo transactionconsumption)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "transactionconsumptions";
            // The whole info object is sent as JSON to the bare collection route; unlike
            // CreateForBrandAsync, there is no brand segment.
            request.AddJsonBody(transactionconsumption);
            return Sdk.ExecuteAsync<ItemResult<TransactionConsumptionInfo>>(request);
        }
        
        /// <summary>
        /// Attempts to update an item.
        /// </summary>
        public Task<ItemResult<TransactionConsumptionInfo>> UpdateTransactionConsumptionAsync(Guid transaction_consumption_id, TransactionConsumptionInfo transactionconsumption)
        {
            var request = new RestRequestEx(Method.PUT);
            request.Resource = "transactionconsumptions/{transaction_consumption_id}";
            // The id in the path and the object in the body both come from the caller, and nothing
            // in this method checks that they agree.
            request.AddUrlSegment("transaction_consumption_id", transaction_consumption_id.ToString());
            request.AddJsonBody(transactionconsumption);
            return Sdk.ExecuteAsync<ItemResult<TransactionConsumptionInfo>>(request);
            
        }
        
        /// <summary>
        /// Attempts to delete an item.
        /// </summary>
        public Task<ActionResult> DeleteTransactionConsumptionAsync(Guid transaction_consumption_id)
        {
            var request = new RestRequestEx(Method.DELETE);
            request.Resource = "transactionconsumptions/{transaction_consumption_id}";
            request.AddUrlSegment("transaction_consumption_id", transaction_consumption_id.ToString());
            // Delete is read as an ActionResult, so the caller gets the outcome only and no item
            // to read back.
            return Sdk.ExecuteAsync<ActionResult>(request);
        }
    }
}
