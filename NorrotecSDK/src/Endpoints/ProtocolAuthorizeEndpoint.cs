/*
 * Wraps the authorization routes under protocol/authorize: email, token, Facebook, Google and
 * Apple logins, impersonation, logout, the current user, token generation, and password reset and
 * validation. Each method builds a plain RestSharp RestRequest with an explicit HTTP method, adds
 * a JSON body or a single parameter, and returns the unawaited task from Sdk.ExecuteAsync.
 * Login-style calls return a three-part ItemResult whose second slot differs by provider: a string
 * for email, token and impersonation, ExternalLogin for Facebook and Google, and AppleAuthInfo for
 * Apple. The class keeps no state of its own beyond the inherited Sdk.
 */
using RestSharp;
using Norrotec.SDK.Models.Requests;
using Norrotec.SDK.Models;
using System.Threading.Tasks;
using Norrotec.SDK.Models.Responses;

namespace Norrotec.SDK.Endpoints {
    public class ProtocolAuthorizeEndpoint: EndpointBase {

        public ProtocolAuthorizeEndpoint(NorrotecSDK api) : base(api) { }

        /// <summary>
        /// This posts with no body, so the route alone carries the request.
        /// </summary>
        public Task<ActionResult> LogoutAsync() {
            var request = new RestRequest(Method.POST);
            request.Resource = "protocol/authorize/logout";
            return Sdk.ExecuteAsync<ActionResult>(request);
        }
        /// <summary>
        /// This takes the same AuthLoginInput and returns the same result type as LoginAsync; only
        /// the route differs, so callers can handle both results the same way.
        /// </summary>
        public Task<ItemResult<UserSlim, string, InteractionResultDetail>> ImpersonateAsync(AuthLoginInput input) {
            var request = new RestRequest(Method.POST);
            request.Resource = "protocol/authorize/impersonate";
            request.AddJsonBody(input);
            return Sdk.ExecuteAsync<ItemResult<UserSlim, string, InteractionResultDetail>>(request);
        }
        public Task<ItemResult<UserSlim>> GetSelfAsync(bool brands=false) {
            var request = new RestRequest(Method.GET);
            request.Resource = "protocol/authorize/self";
            // On a GET, RestSharp puts this parameter in the query string, so brands=False is sent
            // even at the default.
            request.AddParameter("brands", brands);
            return Sdk.ExecuteAsync<ItemResult<UserSlim>>(request);
        }
        /// <summary>
        /// The three generate calls post no body and return the produced value as an ItemResult of
        /// string.
        /// </summary>
        public Task<ItemResult<string>> GenerateLoginToken() {
            var request = new RestRequest(Method.POST);
            request.Resource = "protocol/authorize/login_token/generate";
            return Sdk.ExecuteAsync<ItemResult<string>>(request);
        }
        public Task<ItemResult<string>> GenerateZendeskToken() {
            var request = new RestRequest(Method.POST);
            request.Resource = "protocol/authorize/zendesk_token/generate";
            return Sdk.ExecuteAsync<ItemResult<string>>(request);
        }
        public Task<ItemResult<string>> GenerateZendeskRequestAsync() {
            var request = new RestRequest(Method.POST);
            request.Resource = "protocol/authorize/zendesk_delete_account_request";
            return Sdk.ExecuteAsync<ItemResult<string>>(request);
        }
        public Task<ItemResult<UserSlim, ExternalLogin, InteractionResultDetail>> LoginFacebookAsync(FacebookLoginInput input) {
            var request = new RestRequest(Method.POST);
            request.Resource = "protocol/authorize/login/facebook";
            request.AddJsonBody(input);
            return Sdk.ExecuteAsync<ItemResult<UserSlim, ExternalLogin, InteractionResultDetail>>(request);
        }
        /// <summary>
        /// Apple login takes AppleAuthData rather than an input type like the other providers, and
        /// its result carries AppleAuthInfo.
        /// </summary>
        public Task<ItemResult<UserSlim, AppleAuthInfo, InteractionResultDetail>> LoginAppleAsync(AppleAuthData input) {
            var request = new RestRequest(Method.POST);
            request.Resource = "protocol/authorize/login/apple";
            request.AddJsonBody(input);
            return Sdk.ExecuteAsync<ItemResult<UserSlim, AppleAuthInfo, InteractionResultDetail>>(request);
        }
        public Task<ItemResult<UserSlim, string, InteractionResultDetail>> LoginAsync(AuthLoginInput input) {
            var request = new RestRequest(Method.POST);
            request.Resource = "protocol/authorize/login/email";
            request.AddJsonBody(input);
            return Sdk.ExecuteAsync<ItemResult<UserSlim, string, InteractionResultDetail>>(request);
        }
        public Task<ItemResult<UserSlim, string, InteractionResultDetail>> TokenLoginAsync(TokenLoginInput input) {
            var request = new RestRequest(Method.POST);
            request.Resource = "protocol/authorize/login/token";
            request.AddJsonBody(input);
            return Sdk.ExecuteAsync<ItemResult<UserSlim, string, InteractionResultDetail>>(request);
        }
        public Task<ItemResult<UserSlim, ExternalLogin, InteractionResultDetail>> LoginGoogleAsync(GoogleLoginInput input) {
            var request = new RestRequest(Method.POST);
            request.Resource = "protocol/authorize/login/google";
            request.AddJsonBody(input);
            return Sdk.ExecuteAsync<ItemResult<UserSlim, ExternalLogin, InteractionResultDetail>>(request);
        }
        /// <summary>
        /// Start and complete both post a PasswordResetInput to their own routes; this code does
        /// not decide which fields each step needs.
        /// </summary>
        public Task<ActionResult> PasswordResetStartAsync(PasswordResetInput input) {
            var request = new RestRequest(Method.POST);
            request.Resource = "protocol/authorize/password_reset/start";
            request.AddJsonBody(input);
            return Sdk.ExecuteAsync<ActionResult>(request);
        }
        public Task<ActionResult> PasswordResetCompleteAsync(PasswordResetInput input) {
            var request = new RestRequest(Method.POST);
            request.Resource = "protocol/authorize/password_reset/complete";
            request.AddJsonBody(input);
            return Sdk.ExecuteAsync<ActionResult>(request);
        }
        /// <summary>
        /// The result is a ListResult of strings rather than a single pass or fail flag.
        /// </summary>
        public Task<ListResult<string>> PasswordValidateAsync(PasswordValidateInput input) {
            var request = new RestRequest(Method.POST);
            request.Resource = "protocol/authorize/password_validate";
            request.AddJsonBody(input);
            return Sdk.ExecuteAsync<ListResult<string>>(request);
        }
    }
}
