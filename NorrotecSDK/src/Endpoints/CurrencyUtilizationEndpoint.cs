using RestSharp;
using Norrotec.SDK.Models;
using System;
using System.Threading.Tasks;

namespace Norrotec.SDK.Endpoints
{
    /// <summary>
    /// Currency utilization endpoint used
    /// for accessing APIs related to currency utilizations.
    /// </summary>
    public class CurrencyUtilizationEndpoint : EndpointBase
    {
        /// <summary>
        /// Finds all currency utilizations within a given date range for a mission kind.
        /// </summary>
        /// <param name="brand_id">Brand ID for which to request currency utilizations.</param>
        /// <param name="mission_kind">Specifies the mission kind on which to filter results</param>
        public Task<ListResult<CurrencyUtilizationInfo>> FindWithinByMissionKind  (
            System.Guid brand_id, 
            MissionKind mission_kind, 
            int skip = 0, 
            int take = 10, 
            DateTime? start_utc_inclusive = null, 
            DateTime? end_utc_exclusive = null, 
            string order_by = "", 
            bool descending = false)
        {
            // Brand is in the path while mission_kind is a query value, unlike the credit range
            // search, which has no kind filter.
            var request = new RestRequestEx(Method.GET)
            {
                Resource = "currencyutilizations/within_by_missionkind/{brand_id}"
            };
            request.AddUrlSegment("brand_id", brand_id.ToString());
            // The enum is handed to AddParameter as is, so its wire form is whatever RestSharp
            // produces from an enum value.
            request.AddParameter("mission_kind", mission_kind);
            // Paging comes before the date bounds in this signature, unlike FindWithin on credit
            // utilizations, so positional callers must follow this order.
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            // Half-open range: the start bound is included and the end bound is excluded, so
            // consecutive windows do not overlap.
            request.AddParameter("start_utc_inclusive", start_utc_inclusive?.ToString(System.Globalization.CultureInfo.InvariantCulture));
            request.AddParameter("end_utc_exclusive", end_utc_exclusive?.ToString(System.Globalization.CultureInfo.InvariantCulture));
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);

            return Sdk.ExecuteAsync<ListResult<CurrencyUtilizationInfo>>(request);
        }

        /// <summary>
        /// The constructor passes the SDK to the base class, which exposes it as Sdk to every
        /// method here.
        /// </summary>
        public CurrencyUtilizationEndpoint(NorrotecSDK api)
            : base(api) 
        { }

        /// <summary>
        /// Retrieves a currency utilization.
        /// </summary>
        /// <param name="currency_utilization_id">Identifier of the currency utilization to be retrieved.</param>
        public Task<ItemResult<CurrencyUtilizationInfo>> GetCurrencyUtilizationAsync (System.Guid currency_utilization_id)
        {
            // The identifier must match the "{currency_utilization_id}" placeholder to be
            // substituted.
            var request = new RestRequestEx(Method.GET)
            {
                Resource = "currencyutilizations/{currency_utilization_id}"
            };
            request.AddUrlSegment("currency_utilization_id", currency_utilization_id.ToString());
            
            return Sdk.ExecuteAsync<ItemResult<CurrencyUtilizationInfo>>(request);
        }

        /// <summary>
        /// Finds all qualified currency utilizations.
        /// </summary>
        public Task<ListResult<CurrencyUtilizationInfo>> Find (
            int skip = 0, 
            int take = 10, 
            string keyword = "", 
            string order_by = "", 
            bool descending = false, 
            System.Guid? transaction_consumption_id = null, 
            System.Guid? user_id_operator = null, 
            System.Guid? brand_id = null)
        {
            // Nullable Guid filters are optional; each null is passed through as a null parameter
            // value.
            var request = new RestRequestEx(Method.GET)
            {
                Resource = "currencyutilizations"
            };
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            request.AddParameter("transaction_consumption_id", transaction_consumption_id);
            request.AddParameter("user_id_operator", user_id_operator);
            request.AddParameter("brand_id", brand_id);

            return Sdk.ExecuteAsync<ListResult<CurrencyUtilizationInfo>>(request);
        }
       
        /// <summary>
        /// Retrieves all currency utilizations by transaction consumption.
        /// </summary>
        /// <param name="transaction_consumption_id">Identifier of the transaction consumption.</param>
        public Task<ListResult<CurrencyUtilizationInfo>> GetCurrencyUtilizationByTransactionConsumptionAsync (
            System.Guid transaction_consumption_id, 
            int skip = 0, 
            int take = 10, 
            string order_by = "", 
            bool descending = false,
            System.Guid? brand_id = null)
        {
            // The consumption identifier goes in the path, and brand_id is an optional query
            // filter.
            var request = new RestRequestEx(Method.GET)
            {
                Resource = "currencyutilizations/by_transactionconsumption/{transaction_consumption_id}"
            };
            request.AddUrlSegment("transaction_consumption_id", transaction_consumption_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("brand_id", brand_id);

            return Sdk.ExecuteAsync<ListResult<CurrencyUtilizationInfo>>(request);
        }

        /// <summary>
        /// Retrieves all currency utilizations by operator.
        /// </summary>
        /// <param name="user_id">Identifier of the operator.</param>
        public Task<ListResult<CurrencyUtilizationInfo>> GetCurrencyUtilizationByOperatorAsync (
            System.Guid user_id, 
            int skip = 0, 
            int take = 10, 
            string order_by = "", 
            bool descending = false, 
            System.Guid? brand_id = null)
        {
            // The parameter name user_id must match the placeholder in this path.
            var request = new RestRequestEx(Method.GET)
            {
                Resource = "currencyutilizations/by_operator/{user_id}"
            };
            request.AddUrlSegment("user_id", user_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("brand_id", brand_id);

            return Sdk.ExecuteAsync<ListResult<CurrencyUtilizationInfo>>(request);
        }

        /// <summary>
        /// Creates a new currency utilization.
        /// </summary>
        /// <param name="currencyutilization">Specifies the properties on the new currency utilization to be created. </param>
        public Task<ItemResult<CurrencyUtilizationInfo>> CreateCurrencyUtilizationAsync (CurrencyUtilizationInfo currencyutilization)
        {
            // The new record is posted as JSON to the collection path.
            var request = new RestRequestEx(Method.POST)
            {
                Resource = "currencyutilizations"
            };
            request.AddJsonBody(currencyutilization);

            return Sdk.ExecuteAsync<ItemResult<CurrencyUtilizationInfo>>(request);
        }

        /// <summary>
        /// Updates an existing currency utilization.
        /// </summary>
        /// <param name="currencyutilization">Specifies the updated properties for the currency utilization. </param>
        public Task<ItemResult<CurrencyUtilizationInfo>> UpdateCurrencyUtilizationAsync (System.Guid currency_utilization_id, CurrencyUtilizationInfo currencyutilization)
        {
            // The path identifier and the body must describe the same record.
            var request = new RestRequestEx(Method.PUT)
            {
                Resource = "currencyutilizations/{currency_utilization_id}"
            };
            request.AddUrlSegment("currency_utilization_id", currency_utilization_id.ToString());
            request.AddJsonBody(currencyutilization);

            return Sdk.ExecuteAsync<ItemResult<CurrencyUtilizationInfo>>(request);
        }

        /// <summary>
        /// Updates the priority of an existing currency utilization.
        /// </summary>
        public Task<ActionResult> UpdateCurrencyUtilizationSequenceAsync (System.Guid currency_utilization_id, int priority)
        {
            // The value named priority fills the update_sequence segment of the path, and no body
            // is sent.
            var request = new RestRequestEx(Method.POST)
            {
                Resource = "currencyutilizations/{currency_utilization_id}/update_sequence/{priority}"
            };
            request.AddUrlSegment("currency_utilization_id", currency_utilization_id.ToString());
            request.AddUrlSegment("priority", priority.ToString());
            
            return Sdk.ExecuteAsync<ActionResult>(request);
        }

        /// <summary>
        /// Deletes an existing currency utilization.
        /// </summary>
        /// <param name="currency_utilization_id">Specifies the id for the currency utilization that needs to be deleted</param>
        public Task<ActionResult> DeleteCurrencyUtilizationAsync (System.Guid currency_utilization_id)
        {
            // Deletion returns only an ActionResult.
            var request = new RestRequestEx(Method.DELETE)
            {
                Resource = "currencyutilizations/{currency_utilization_id}"
            };
            request.AddUrlSegment("currency_utilization_id", currency_utilization_id.ToString());
            
            return Sdk.ExecuteAsync<ActionResult>(request);
        }
    }
}
