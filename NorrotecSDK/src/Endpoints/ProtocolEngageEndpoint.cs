/*
 * Wraps the engagement routes under protocol/engage: legal notices and opt-ins, app and web
 * configuration, referral points, push token registration and updating the current user. Each
 * method builds a request, adds one parameter, one path segment or a JSON body, and returns the
 * unawaited task from Sdk.ExecuteAsync. The legal and opt-in calls return three-part results that
 * carry a UserSlim and an InteractionResultDetail alongside the data.
 */
using RestSharp;
using Norrotec.SDK.Models.Requests;
using Norrotec.SDK.Models;
using System;
using System.Threading.Tasks;

namespace Norrotec.SDK.Endpoints {
    public class ProtocolEngageEndpoint: EndpointBase {

        public ProtocolEngageEndpoint(NorrotecSDK api) : base(api) { }

        public Task<ListResult<Legal, UserSlim, InteractionResultDetail>> GetLegalNotice(string tokens = "") {
            var request = new RestRequestEx();
            request.Resource = "protocol/engage/legalnotice";
            // tokens defaults to an empty string and is added even then, so the request always
            // carries a tokens parameter.
            request.AddParameter("tokens", tokens);
            return Sdk.ExecuteAsync<ListResult<Legal, UserSlim, InteractionResultDetail>>(request);
        }
        /// <summary>
        /// This has the same shape as GetLegalNotice and differs only in the route.
        /// </summary>
        public Task<ListResult<Legal, UserSlim, InteractionResultDetail>> GetLegalAvailable(string tokens = "") {
            var request = new RestRequestEx();
            request.Resource = "protocol/engage/legalavailable";
            request.AddParameter("tokens", tokens);
            return Sdk.ExecuteAsync<ListResult<Legal, UserSlim, InteractionResultDetail>>(request);
        }
        public Task<ListResult<Legal, UserSlim, InteractionResultDetail>> GetOptins() {
            var request = new RestRequestEx();
            request.Resource = "protocol/engage/optin";
            return Sdk.ExecuteAsync<ListResult<Legal, UserSlim, InteractionResultDetail>>(request);
        }
        /// <summary>
        /// OptIn and OptOut post no body; the legal_id path segment picks the notice, and the
        /// result wraps a bool.
        /// </summary>
        public Task<ItemResult<bool, UserSlim, InteractionResultDetail>> OptIn(Guid legal_id) {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "protocol/engage/optin/{legal_id}";
            request.AddUrlSegment("legal_id", legal_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<bool, UserSlim, InteractionResultDetail>>(request);
        }
        public Task<ItemResult<bool, UserSlim, InteractionResultDetail>> OptOut(Guid legal_id) {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "protocol/engage/optout/{legal_id}";
            request.AddUrlSegment("legal_id", legal_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<bool, UserSlim, InteractionResultDetail>>(request);
        }
        public Task<ItemResult<AppConfig>> GetAppConfigAsync(string platform) {
            var request = new RestRequest(Method.GET);
            request.Resource = "protocol/engage/app_config";
            // platform is passed through unchecked, and RestSharp puts it in the query string of
            // this GET.
            request.AddParameter("platform", platform);
            return Sdk.ExecuteAsync<ItemResult<AppConfig>>(request);
        }
        public Task<ItemResult<WebConfig>> GetWebConfigAsync() {
            var request = new RestRequest(Method.GET);
            request.Resource = "protocol/engage/web_config";
            return Sdk.ExecuteAsync<ItemResult<WebConfig>>(request);
        }
        public Task<ItemResult<int>> GetReferralPointsAsync() {
            var request = new RestRequestEx();
            request.Resource = "protocol/engage/referral_points";
            return Sdk.ExecuteAsync<ItemResult<int>>(request);
        }
        /// <summary>
        /// This posts the token input as JSON and returns only an ActionResult with no item.
        /// </summary>
        public Task<ActionResult> RegisterPushTokenAsync(PushTokenInput input) {
            var request = new RestRequest(Method.POST);
            request.Resource = "protocol/engage/push_register";
            request.AddJsonBody(input);
            return Sdk.ExecuteAsync<ActionResult>(request);
        }
        /// <summary>
        /// The path names self with no id, unlike the update methods elsewhere, which put the
        /// record id in the path.
        /// </summary>
        public Task<ItemResult<UserSlim>> UpdateSelfAsync(UserUpdateInput user) {
            var request = new RestRequestEx(Method.PUT);
            request.Resource = "protocol/engage/self";
            request.AddJsonBody(user);
            return Sdk.ExecuteAsync<ItemResult<UserSlim>>(request);
        }
    }
}
