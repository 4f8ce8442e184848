/*
 * Sends requests to the "verifications" routes. It has three commands (approve, retry,
 * allow-retry) that post a VerificationApproveInput, a status filter, and read, find, list,
 * create, update and delete calls. Each method builds a RestRequestEx, fills path and query values
 * or a JSON body, and returns Sdk.ExecuteAsync's task without awaiting it. Filter reads its items
 * as Verification, while the other read calls use VerificationInfo.
 */
using Norrotec.SDK.Models;
using System;
using System.Threading.Tasks;

namespace Norrotec.SDK.Endpoints
{
    /// <summary>
    /// Verifications
    /// </summary>
    public class VerificationEndpoint : EndpointBase
    {
        /// <summary>
        /// Posts the input as JSON to the approve route. RetryAsync and AllowRetryAsync take the
        /// same VerificationApproveInput, so only the route decides which command runs.
        /// </summary>
        public Task<ActionResult> ApproveAsync(VerificationApproveInput input)
        {
            // The POST verb is set explicitly here. The read methods further down pass no verb and
            // use RestRequestEx's default.
            var request = new RestRequestEx(RestSharp.Method.POST);
            request.Resource = "verifications/approve";
            request.AddJsonBody(input);
            return Sdk.ExecuteAsync<ActionResult>(request);
        }


        /// <summary>
        /// Same body as ApproveAsync, sent to the retry route instead.
        /// </summary>
        public Task<ActionResult> RetryAsync(VerificationApproveInput input)
        {
            var request = new RestRequestEx(RestSharp.Method.POST);
            request.Resource = "verifications/retry";
            request.AddJsonBody(input);
            return Sdk.ExecuteAsync<ActionResult>(request);
        }

        /// <summary>
        /// Filter has no Async suffix but still returns a Task, so it must be awaited like the
        /// others. All six arguments are sent as query values.
        /// </summary>
        public Task<ListResult<Verification>> Filter(
            VerificationStatus? status = null,
            int skip = 0,
            int take = 10,
            string keyword = "",
            string order_by = "",
            bool descending = false)
        {
            var request = new RestRequestEx();
            request.Resource = "verifications/filter";
            // The nullable status is added even when null, leaving its encoding to RestSharp and
            // its meaning to the server.
            request.AddParameter("status", status);
            request.AddParameter("skip", skip);
            // Example: skip 30 and take 10 add skip=30 and take=10. The defaults add skip=0 and
            // take=10.
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            return Sdk.ExecuteAsync<ListResult<Verification>>(request);
        }


        /// <summary>
        /// Posts the same input type to the allow_retry route, which is separate from both retry
        /// and approve.
        /// </summary>
        public Task<ActionResult> AllowRetryAsync(VerificationApproveInput input)

        {
            var request = new RestRequestEx(RestSharp.Method.POST);
            request.Resource = "verifications/allow_retry";
            request.AddJsonBody(input);
            return Sdk.ExecuteAsync<ActionResult>(request);
        }
        /// <summary>
        /// Passes api to EndpointBase. Every method in this class sends through the inherited Sdk.
        /// </summary>
        public VerificationEndpoint(NorrotecSDK api)
            : base(api)
        {
        }

        /// <summary>
        /// Get Verification
        /// </summary>
        /// <param name="verification_id">Verification Id</param>
        public Task<ItemResult<VerificationInfo>> GetVerificationAsync(
            Guid verification_id)
        {
            var request = new RestRequestEx();
            // The id fills {verification_id}, and the placeholder name must match it exactly for
            // the path to be completed.
            request.Resource = "verifications/{verification_id}";
            request.AddUrlSegment("verification_id", verification_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<VerificationInfo>>(request);
        }

        /// <summary>
        /// Get Verification Find
        /// </summary>
        /// <param name="skip">Record skip count</param>
        /// <param name="take">Record take size</param>
        /// <param name="keyword">Search keyword</param>
        /// <param name="order_by">Order by column name</param>
        /// <param name="descending">Descending order</param>
        /// <param name="user_id">User Id</param>
        /// <param name="user_id_operator">User Id Operator</param>
        public Task<ListResult<VerificationInfo>> Find(
            int skip = 0,
            int take = 10,
            string keyword = "",
            string order_by = "",
            bool descending = false,
            Guid? user_id = null,
            Guid? user_id_operator = null)
        {
            var request = new RestRequestEx();
            // The collection root is shared with CreateVerificationAsync and told apart only by
            // verb.
            request.Resource = "verifications";
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            // Both Guid? filters are added whether or not they are null, so any dropping of null
            // values is left to RestSharp.
            request.AddParameter("user_id", user_id);
            request.AddParameter("user_id_operator", user_id_operator);
            return Sdk.ExecuteAsync<ListResult<VerificationInfo>>(request);
        }

        /// <summary>
        /// Get Verifications By User
        /// </summary>
        /// <param name="user_id">User Id</param>
        /// <param name="skip">Record skip count</param>
        /// <param name="take">Record take size</param>
        /// <param name="order_by">Order by column name</param>
        /// <param name="descending">Descending order</param>
        public Task<ListResult<VerificationInfo>> GetVerificationByUserAsync(
            Guid user_id,
            int skip = 0,
            int take = 10,
            string order_by = "",
            bool descending = false)
        {
            var request = new RestRequestEx();
            // The user id goes in the path, and paging and sort values go on the query with no
            // keyword.
            request.Resource = "verifications/by_user/{user_id}";
            request.AddUrlSegment("user_id", user_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            return Sdk.ExecuteAsync<ListResult<VerificationInfo>>(request);
        }

        /// <summary>
        /// Get Verifications By User Operator
        /// </summary>
        /// <param name="user_id">User Id</param>
        /// <param name="skip">Record skip count</param>
        /// <param name="take">Record take size</param>
        /// <param name="order_by">Order by column name</param>
        /// <param name="descending">Descending order</param>
        public Task<ListResult<VerificationInfo>> GetVerificationByUserOperatorAsync(
            Guid user_id,
            int skip = 0,
            int take = 10,
            string order_by = "",
            bool descending = false)
        {
            var request = new RestRequestEx();
            // This route uses the same placeholder name user_id as by_user, so only the path
            // prefix distinguishes the two requests.
            request.Resource = "verifications/by_useroperator/{user_id}";
            request.AddUrlSegment("user_id", user_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            return Sdk.ExecuteAsync<ListResult<VerificationInfo>>(request);
        }

        /// <summary>
        /// Register Verification
        /// </summary>
        /// <param name="verification">Verification data</param>
        public Task<ItemResult<VerificationInfo>> CreateVerificationAsync(
            VerificationInfo verification)
        {
            var request = new RestRequestEx(RestSharp.Method.POST);
            // Sends the verification object whole as a JSON body and reads the reply as an
            // ItemResult.
            request.Resource = "verifications";
            request.AddJsonBody(verification);
            return Sdk.ExecuteAsync<ItemResult<VerificationInfo>>(request);
        }

        /// <summary>
        /// Update Verification
        /// </summary>
        /// <param name="verification_id">Verification Id</param>
        /// <param name="verification">Verification data</param>
        public Task<ItemResult<VerificationInfo>> UpdateVerificationAsync(
            Guid verification_id,
            VerificationInfo verification)
        {
            var request = new RestRequestEx(RestSharp.Method.PUT);
            // The path id is the separate argument, and nothing here checks it against any id
            // inside the body.
            request.Resource = "verifications/{verification_id}";
            request.AddUrlSegment("verification_id", verification_id.ToString());
            request.AddJsonBody(verification);
            return Sdk.ExecuteAsync<ItemResult<VerificationInfo>>(request);
        }

        /// <summary>
        /// Delete Verification
        /// </summary>
        /// <param name="verification_id">Verification Id</param>
        public Task<ActionResult> DeleteVerificationAsync(
            Guid verification_id)
        {
            var request = new RestRequestEx(RestSharp.Method.DELETE);
            // DELETE carries no body, so the path id alone selects the record.
            request.Resource = "verifications/{verification_id}";
            request.AddUrlSegment("verification_id", verification_id.ToString());
            return Sdk.ExecuteAsync<ActionResult>(request);
        }
    }
}
