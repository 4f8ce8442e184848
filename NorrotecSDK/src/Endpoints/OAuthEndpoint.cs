/*
 * Wraps the oauth login routes. NextAsync posts an email with an optional state and nonce, and the
 * upgrade, password reset and Apple exchange calls each post a typed input as JSON. Unlike the
 * other endpoint classes here, these methods build a plain RestRequest rather than RestRequestEx.
 * The first three return an ItemResult of LoginStep, and the Apple exchange returns AppleAuthInfo.
 */
using RestSharp;
using Norrotec.SDK.Models;
using Norrotec.SDK.Models.Requests;
using Norrotec.SDK.Models.Responses;
using System.Threading.Tasks;

namespace Norrotec.SDK.Endpoints
{
    public class OAuthEndpoint : EndpointBase
    {
        public OAuthEndpoint(NorrotecSDK api) : base(api) { }

        /// <summary>
        /// With POST and no JSON body, RestSharp sends these three values as form fields rather
        /// than in the query string. state and nonce default to null when the caller omits them.
        /// </summary>
        public Task<ItemResult<LoginStep>> NextAsync(string email, string state = null, string nonce = null)
        {
            var request = new RestRequest(Method.POST);
            request.Resource = "oauth/next";
            request.AddParameter("email", email);
            request.AddParameter("state", state);
            request.AddParameter("nonce", nonce);
            return Sdk.ExecuteAsync<ItemResult<LoginStep>>(request);
        }

        /// <summary>
        /// Upgrade and password reset both post their request object as the JSON body and return
        /// the next LoginStep.
        /// </summary>
        public Task<ItemResult<LoginStep>> UpgradeAsync(OAuthUpgradeRequest input)
        {
            var request = new RestRequest(Method.POST);
            request.Resource = "oauth/upgrade";
            request.AddJsonBody(input);
            return Sdk.ExecuteAsync<ItemResult<LoginStep>>(request);
        }

        public Task<ItemResult<LoginStep>> PasswordResetAsync(OAuthPasswordResetRequest input)
        {
            var request = new RestRequest(Method.POST);
            request.Resource = "oauth/password_reset";
            request.AddJsonBody(input);
            return Sdk.ExecuteAsync<ItemResult<LoginStep>>(request);
        }

        public Task<ItemResult<AppleAuthInfo>> AppleExchangeAuth(AppleAuthData input)
        {
            var request = new RestRequest(Method.POST);
            request.Resource = "oauth/apple/exchange";
            request.AddJsonBody(input);
            return Sdk.ExecuteAsync<ItemResult<AppleAuthInfo>>(request);
        }
    }
}
