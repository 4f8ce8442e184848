/*
 * Builds REST requests for credit utilization records and passes each one to the shared Sdk
 * executor inherited from EndpointBase. Each method creates a RestRequestEx with a resource
 * template and fills its placeholders with AddUrlSegment. It then adds query parameters or a JSON
 * body and returns the Task from Sdk.ExecuteAsync without awaiting it, typed as ItemResult,
 * ListResult or ActionResult. The class holds no state of its own, so calls are independent and
 * need no particular order. List methods page with skip and take, which default to 0 and 10.
 */
using RestSharp;
using Norrotec.SDK.Models;
using System;
using System.Threading.Tasks;

namespace Norrotec.SDK.Endpoints
{
    /// <summary>
    /// Credit utilization endpoint used
    /// for accessing APIs related to credit utilizations.
    /// </summary>
    public class CreditUtilizationEndpoint : EndpointBase
    {
        /// <summary>
        /// Finds all credit utilizations by conditions.
        /// </summary>
        public Task<ListResult<CreditUtilizationInfo>> FindWithin (
            System.Guid brand_id,
            DateTime? start_utc_inclusive = null, 
            DateTime? end_utc_exclusive = null, 
            int skip = 0, 
            int take = 10, 
            string order_by = "", 
            bool descending = false, 
            string keyword = "")
        {
            // The braces in the resource are a template placeholder. They stay in the path until
            // AddUrlSegment supplies a value under the same name.
            var request = new RestRequestEx(Method.GET)
            {
                Resource = "creditutilizations/within/{brand_id}"
            };
            request.AddUrlSegment("brand_id", brand_id.ToString());
            // The null-conditional operator yields null when no start is given. A value is
            // formatted with the invariant culture, so the date text does not depend on the
            // calling machine's regional settings.
            request.AddParameter("start_utc_inclusive", start_utc_inclusive?.ToString(System.Globalization.CultureInfo.InvariantCulture));
            request.AddParameter("end_utc_exclusive", end_utc_exclusive?.ToString(System.Globalization.CultureInfo.InvariantCulture));
            // Paging is passed straight through. With the defaults skip=0 and take=10, the first
            // ten matches are requested; skip=20 with take=10 asks for the third page.
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);

            // The generic argument tells the executor which type to deserialize the response into,
            // here a list wrapper rather than a single item.
            return Sdk.ExecuteAsync<ListResult<CreditUtilizationInfo>>(request);
        }

        /// <summary>
        /// The SDK instance is handed to EndpointBase, which is where the Sdk member used by every
        /// method here comes from.
        /// </summary>
        public CreditUtilizationEndpoint(NorrotecSDK api)
            : base(api) { }

        /// <summary>
        /// Retrieves a credit utilization.
        /// </summary>
        /// <param name="credit_utilization_id">Identifier of the credit utilization to be retrieved.</param>
        public Task<ItemResult<CreditUtilizationInfo>> GetCreditUtilizationAsync (System.Guid credit_utilization_id)
        {
            var request = new RestRequestEx(Method.GET)
            {
                Resource = "creditutilizations/{credit_utilization_id}"
            };

            // Guid.ToString() gives the default hyphenated form, which becomes the last path
            // segment of the request.
            request.AddUrlSegment("credit_utilization_id", credit_utilization_id.ToString());
            
            return Sdk.ExecuteAsync<ItemResult<CreditUtilizationInfo>>(request);
        }

        /// <summary>
        /// Finds all qualified credit utilizations.
        /// </summary>
        public Task<ListResult<CreditUtilizationInfo>> Find (
            int skip = 0, 
            int take = 10, 
            string keyword = "", 
            string order_by = "", 
            bool descending = false, 
            System.Guid? transaction_consumption_id = null, 
            System.Guid? user_id_operator = null, 
            System.Guid? brand_id = null)
        {
            var request = new RestRequestEx(Method.GET)
            {
                Resource = "creditutilizations"
            };
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            // These three filters are nullable Guids passed as they are, unlike the date bounds
            // above, which are converted to strings first.
            request.AddParameter("transaction_consumption_id", transaction_consumption_id);
            request.AddParameter("user_id_operator", user_id_operator);
            request.AddParameter("brand_id", brand_id);

            return Sdk.ExecuteAsync<ListResult<CreditUtilizationInfo>>(request);
        }

        /// <summary>
        /// Retrieves all credit utilizations by transaction consumption.
        /// </summary>
        /// <param name="transaction_consumption_id">Identifier of the transaction consumption.</param>
        public Task<ListResult<CreditUtilizationInfo>> GetCreditUtilizationByTransactionConsumptionAsync (
            System.Guid transaction_consumption_id, 
            int skip = 0, 
            int take = 10, 
            string order_by = "", 
            bool descending = false, 
            System.Guid? brand_id = null)
        {
            var request = new RestRequestEx(Method.GET)
            {
                Resource = "creditutilizations/by_transactionconsumption/{transaction_consumption_id}"
            };
            // This identifier is required and goes in the path. The optional brand_id below is
            // sent as a query parameter.
            request.AddUrlSegment("transaction_consumption_id", transaction_consumption_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            // The return follows directly with no blank line; the request is otherwise built the
            // same way as the operator lookup below.
            request.AddParameter("brand_id", brand_id);
            return Sdk.ExecuteAsync<ListResult<CreditUtilizationInfo>>(request);
        }

        /// <summary>
        /// Retrieves all credit utilizations by operator.
        /// </summary>
        /// <param name="user_id">Identifier of the operator.</param>
        public Task<ListResult<CreditUtilizationInfo>> GetCreditUtilizationByOperatorAsync (
            System.Guid user_id, 
            int skip = 0, 
            int take = 10, 
            string order_by = "", 
            bool descending = false, 
            System.Guid? brand_id = null)
        {
            var request = new RestRequestEx(Method.GET)
            {
                Resource = "creditutilizations/by_operator/{user_id}"
            };
            // The path placeholder is named user_id, so the segment name must match it exactly for
            // the substitution to take effect.
            request.AddUrlSegment("user_id", user_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("brand_id", brand_id);
            return Sdk.ExecuteAsync<ListResult<CreditUtilizationInfo>>(request);
        }

        /// <summary>
        /// Creates a new credit utilization.
        /// </summary>
        /// <param name="creditutilization">Specifies the properties on the new credit utilization to be created. </param>
        public Task<ItemResult<CreditUtilizationInfo>> CreateCreditUtilizationAsync (CreditUtilizationInfo creditutilization)
        {
            var request = new RestRequestEx(Method.POST)
            {
                Resource = "creditutilizations"
            };
            // The whole model object is serialized as the JSON request body. No identifier goes in
            // the path, so any id the server assigns comes back in the returned item.
            request.AddJsonBody(creditutilization);

            return Sdk.ExecuteAsync<ItemResult<CreditUtilizationInfo>>(request);
        }

        /// <summary>
        /// Updates an existing credit utilization.
        /// </summary>
        /// <param name="creditutilization">Specifies the updated properties for the credit utilization. </param>
        public Task<ItemResult<CreditUtilizationInfo>> UpdateCreditUtilizationAsync (System.Guid credit_utilization_id, CreditUtilizationInfo creditutilization)
        {
            var request = new RestRequestEx(Method.PUT)
            {
                Resource = "creditutilizations/{credit_utilization_id}"
            };
            // The identifier travels in the path, so the target record is chosen by this argument
            // rather than by any id inside the body object.
            request.AddUrlSegment("credit_utilization_id", credit_utilization_id.ToString());
            // The body carries the new property values for the record named in the path.
            request.AddJsonBody(creditutilization);

            return Sdk.ExecuteAsync<ItemResult<CreditUtilizationInfo>>(request);
        }

        /// <summary>
        /// Updates the priority of an existing credit utilization.
        /// </summary>
        public Task<ActionResult> UpdateCreditUtilizationSequenceAsync (System.Guid credit_utilization_id, int priority)
        {
            // This uses POST, not PUT, and both the identifier and the new value are carried
            // entirely in the path, so no body is added.
            var request = new RestRequestEx(Method.POST)
            {
                Resource = "creditutilizations/{credit_utilization_id}/update_sequence/{priority}"
            };
            request.AddUrlSegment("credit_utilization_id", credit_utilization_id.ToString());
            // The integer priority is turned into text for the path, so priority 3 yields a
            // resource ending in update_sequence/3.
            request.AddUrlSegment("priority", priority.ToString());
            
            return Sdk.ExecuteAsync<ActionResult>(request);
        }

        /// <summary>
        /// Deletes an existing credit utilization.
        /// </summary>
        /// <param name="credit_utilization_id">Specifies the id for the credit utilization that needs to be deleted</param>
        public Task<ActionResult> DeleteCreditUtilizationAsync (System.Guid credit_utilization_id)
        {
            // DELETE sends no body. The result is a plain ActionResult with no item payload.
            var request = new RestRequestEx(Method.DELETE)
            {
                Resource = "creditutilizations/{credit_utilization_id}"
            };
            // Only the identifier is needed; it fills the single placeholder in the resource path.
            request.AddUrlSegment("credit_utilization_id", credit_utilization_id.ToString());
            
            return Sdk.ExecuteAsync<ActionResult>(request);
        }
    }
}
