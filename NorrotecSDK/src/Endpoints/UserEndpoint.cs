using System.Threading.Tasks;
using Norrotec.SDK.Models;
using System;
using Norrotec.SDK.Models.Requests;

namespace Norrotec.SDK.Endpoints
{
    /// <summary>
    /// Wraps the users resource: auth renewal, admin actions, self-service settings, point upserts
    /// and the generated lookup calls.
    /// </summary>
    public class UserEndpoint : EndpointBase
    {
        #region Auth

        /// <summary>
        /// Fetches a new JWT to replace the one in the request. Helpful when you need to update an access token to include appropriate information in the token for making a future request.
        /// </summary>
        public Task<ActionResult> RenewAsync()
        {
            // Built with a plain RestRequest, not RestRequestEx, so this call takes whatever
            // defaults the base type has, not the extended ones.
            var request = new RestSharp.RestRequest(RestSharp.Method.POST)
            {
                Resource = "users/renew"
            };

            // The new token comes back inside an ActionResult, so callers must read it from there
            // before making later calls that need the updated claims.
            return Sdk.ExecuteAsync<ActionResult>(request);
        }

        #endregion Auth

        #region Meta

        /// <summary>
        /// Generate a token to use for initializing users in the React Native or web-based Norrotec Live product.
        /// </summary>
        public Task<ItemResult<string>> GenerateNorrotecLiveToken()
        {
            // Plain RestRequest as well, and the token comes back as a bare string inside an
            // ItemResult.
            var request = new RestSharp.RestRequest(RestSharp.Method.POST)
            {
                Resource = "users/live_token"
            };
            
            return Sdk.ExecuteAsync<ItemResult<string>>(request);
        }

        #endregion Meta
        #region Admin

        /// <summary>
        /// Update the user admin info
        /// </summary>
        public Task<ItemResult<UserSlim>> UpdateUserAdminAsync(Guid user_id, UserUpdateAdminInput user)
        {
            // The admin update goes to its own /admin sub-route, and the user id is taken from the
            // path, not from the body.
            var request = new RestRequestEx(RestSharp.Method.PUT)
            {
                Resource = "users/{user_id}/admin"
            };

            // Required Path Parameters
            request.AddUrlSegment("user_id", user_id.ToString());

            request.AddJsonBody(user);

            return Sdk.ExecuteAsync<ItemResult<UserSlim>>(request);
        }
        /// <summary>
        /// Changes status for many users in one call, and every user listed in the input is covered
        /// by one request.
        /// </summary>
        public Task<ActionResult> UpdateStatusBatchAsync(UserStatusInput input)
        {
            var request = new RestRequestEx(RestSharp.Method.PUT)
            {
                Resource = "users/status_batch"
            };

            request.AddJsonBody(input);

            return Sdk.ExecuteAsync<ActionResult>(request);
        }

        /// <summary>
        /// Quarantines a batch of users, with the selection carried in the request body.
        /// </summary>
        public Task<ActionResult> QuarantineBatchAsync(QuarantineUsersRequest input)
        {
            var request = new RestRequestEx(RestSharp.Method.PUT)
            {
                Resource = "users/quarantine_batch"
            };

            request.AddJsonBody(input);

            return Sdk.ExecuteAsync<ActionResult>(request);
        }

        /// <summary>
        /// The users to anonymize are named in the body, since the route has no id segment.
        /// </summary>
        public Task<ActionResult> AnonymizeUserAsync(UserAnonymizeInput input)
        {
            var request = new RestRequestEx(RestSharp.Method.PUT)
            {
                Resource = "users/anonymize"
            };

            request.AddJsonBody(input);

            return Sdk.ExecuteAsync<ActionResult>(request);
        }

        /// <summary>
        /// Get a list of Users. If you need a list of all users for ASSIGNMENTS, consider using User/FindForAssignment instead.
        /// </summary>
        /// <param name="user_status">Blacklisted, whitelisted, or pending?</param>
        /// <param name="keyword">subString of user's first or last name</param>
        /// <param name="brand_cluster_id">Filter to users only accepting this brand cluster</param>
        public Task<ListResult<User>> FindForAdmin(int skip = 0, 
                                                    int take = 10, 
                                                    string keyword = "",
                                                    string order_by = "",
                                                    bool descending = false,
                                                    UserStatus? user_status = null,
                                                    Guid? brand_cluster_id = null
        )
        {
            // Paged and filtered admin listing of users.
            var request = new RestRequestEx(RestSharp.Method.GET)
            {
                Resource = "users"
            };

            // Paging
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            
            // Sorting
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            
            // keyword is always sent, and an empty string is the default.
            request.AddParameter("keyword", keyword);
            // user_status and brand_cluster_id are nullable and are added even when null, so their
            // handling when unset is up to RestSharp and the server.
            request.AddParameter("user_status", user_status);
            request.AddParameter("brand_cluster_id", brand_cluster_id);

            return Sdk.ExecuteAsync<ListResult<User>>(request);
        }

        /// <summary>
        /// Looks up a single user by exact email, sent as a query parameter.
        /// </summary>
        public Task<ItemResult<UserSlim>> FindByEmail(string email)
        {
            var request = new RestRequestEx(RestSharp.Method.GET)
            {
                Resource = "users/by_email"
            };

            // The email is passed as given, with no trimming or case change here.
            request.AddParameter("email", email);

            return Sdk.ExecuteAsync<ItemResult<UserSlim>>(request);
        }
        
        /// <summary>
        /// Removes a user from a given brand cluster or community.
        /// </summary>
        /// <param name="user_id">ID of the user.</param>
        /// <param name="brand_cluster_id">ID of the  brand cluster from which to remove the user.</param>
        public Task<ItemResult<User>> RemoveFromBrandClusterAsync(Guid user_id, Guid brand_cluster_id)
        {
            // Both ids go in the path, and the order of the segments must match the route
            // template.
            var request = new RestRequestEx(RestSharp.Method.POST)
            {
                Resource = "users/remove_from_cluster/{user_id}/{brand_cluster_id}"
            };

            request.AddUrlSegment("user_id", user_id.ToString());
            request.AddUrlSegment("brand_cluster_id", brand_cluster_id.ToString());

            return Sdk.ExecuteAsync<ItemResult<User>>(request);
        }
        
        /// <summary>
        /// Update the user status. Available to Admins and the user themselves
        /// </summary>
        public Task<ItemResult<User>> UpdateStatusAsync(User user)
        {
            // The user id, if needed, travels inside the User body, not in the path.
            var request = new RestRequestEx(RestSharp.Method.PUT)
            {
                Resource = "users/status"
            };

            request.AddJsonBody(user);

            return Sdk.ExecuteAsync<ItemResult<User>>(request);
        }

        /// <summary>
        /// The email change is sent as a whole User body.
        /// </summary>
        public Task<ItemResult<User>> UpdateEmailAsync(User user)
        {
            var request = new RestRequestEx(RestSharp.Method.PUT)
            {
                Resource = "users/email"
            };

            request.AddJsonBody(user);

            return Sdk.ExecuteAsync<ItemResult<User>>(request);
        }

        /// <summary>
        /// The password change is sent in the request body, like the other self updates.
        /// </summary>
        public Task<ItemResult<User>> UpdatePasswordAsync(User user)
        {
            var request = new RestRequestEx(RestSharp.Method.PUT)
            {
                Resource = "users/password"
            };

            request.AddJsonBody(user);

            return Sdk.ExecuteAsync<ItemResult<User>>(request);
        }

        /// <summary>
        /// Update the user onboarding status
        /// </summary>
        public Task<ItemResult<User>> UpdateOnboardingStatusAsync(Guid user_id, UserOnboardingStatusInput input)
        {
            // Onboarding status is addressed by path id, with its own input type as the body.
            var request = new RestRequestEx(RestSharp.Method.PUT)
            {
                Resource = "users/{user_id}/onboarding_status"
            };

            // Required Path Parameters
            request.AddUrlSegment("user_id", user_id.ToString());

            request.AddJsonBody(input);

            return Sdk.ExecuteAsync<ItemResult<User>>(request);
        }

        /// <summary>
        /// Flag this individual as a bot, delete responses no longer of user interest.
        /// Requires the user to provide proof they are human, or state they are not a bot.
        /// </summary>
        public Task<ItemResult<User>> FlagBotLikeAsync(Guid user_id, BotFlagInput input)
        {
            // Uses POST rather than PUT, since flagging is an action on the user, not a replace.
            var request = new RestRequestEx(RestSharp.Method.POST)
            {
                Resource = "users/{user_id}/flag_botlike"
            };

            // Required Path Parameters
            request.AddUrlSegment("user_id", user_id.ToString());

            request.AddJsonBody(input);

            return Sdk.ExecuteAsync<ItemResult<User>>(request);
        }
        
        /// <summary>
        /// Update a User's note
        /// </summary>
        /// <param name="user">Pass a `note` and (unless you are setting the `user` as your own), `user.user_id`</param>
        public Task<ItemResult<User>> UpdateNoteAsync(User user)
        {
            // With no user_id in the body, the note is applied to the caller's own user, as the
            // param doc states.
            var request = new RestRequestEx(RestSharp.Method.PUT)
            {
                Resource = "users/note"
            };

            request.AddJsonBody(user);

            return Sdk.ExecuteAsync<ItemResult<User>>(request);
        }

        #endregion Admin

        #region Self

        /// <summary>
        /// Opt in or out of notifications from External apps, like Slack.
        /// </summary>
        public Task<ActionResult> ExternalOptInAsync(bool? optin = true)
        {
            // optin defaults to true, so a call with no arguments opts in, and passing false opts
            // out.
            var request = new RestRequestEx(RestSharp.Method.POST)
            {
                Resource = "users/self/external/opt_in"
            };

            // The flag is sent as a parameter, not in the body, and a null value is still added.
            request.AddParameter("optin", optin);

            return Sdk.ExecuteAsync<ActionResult>(request);
        }
        
        /// <summary>
        /// Opt in or out of notifications from specific External apps, like Slack.
        /// </summary>
        /// <param name="provider">The type of Partner to opt out of, eg., `slackbot`</param>
        public Task<ActionResult> ExternalProviderOptOutAsync(string provider, bool? optout = true)
        {
            // provider fills a path segment, so an empty or slash-containing value changes the
            // route that is called.
            var request = new RestRequestEx(RestSharp.Method.POST)
            {
                Resource = "users/self/external/{provider}/opt_out"
            };
            
            // Required Path Parameters            
            request.AddUrlSegment("provider", provider);

            // optout defaults to true, so a call without it opts the user out of that provider.
            request.AddParameter("optout", optout);

            return Sdk.ExecuteAsync<ActionResult>(request);
        }

        public Task<ActionResult> ByPassPhoneVerificationAsync(Models.Requests.EmailInput input)
        {
            // The target user is named by email in the body.
            var request = new RestRequestEx(RestSharp.Method.POST)
            {
                Resource = "users/bypass_phone_verification"
            };

            request.AddJsonBody(input);

            return Sdk.ExecuteAsync<ActionResult>(request);
        }
        #endregion Self

        #region Upsert

        public Task<ActionResult> UpsertPointAsync(Guid partner_id, PartnerResponse input)
        {
            // The partner id is the only routing key, and the point data travels in the body.
            var request = new RestRequestEx(RestSharp.Method.POST)
            {
                Resource = "users/upsert_point/{partner_id}"
            };

            // Required Path Parameters
            request.AddUrlSegment("partner_id", partner_id);

            request.AddJsonBody(input);

            return Sdk.ExecuteAsync<ActionResult>(request);
        }

		#endregion Upsert

        /// <summary>
        /// The SDK instance is handed to the base class, which exposes it as Sdk for every call
        /// below.
        /// </summary>
        public UserEndpoint(NorrotecSDK api) : base(api)
        {
        }

        /// <summary>
        /// Get a User specified by id.
        /// </summary>
        public Task<ItemResult<UserInfo>> GetUserAsync(Guid user_id)
        {
            var request = new RestRequestEx(RestSharp.Method.GET)
            {
                Resource = "users/{user_id}"
            };

            // Required Path Parameters
            request.AddUrlSegment("user_id", user_id.ToString());
           
            return Sdk.ExecuteAsync<ItemResult<UserInfo>>(request);
        }
        
        /// <summary>
        /// Get a list of User by track.
        /// </summary>
        /// <param name="track_id">Tracks that are whitelisted or under review in the track.</param>
        public Task<ListResult<UserInfo>> GetUserByTrackAsync(Guid track_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            // Every by-X list below has the same shape: one path id, then skip, take, order_by and
            // descending with the same defaults.
            var request = new RestRequestEx(RestSharp.Method.GET)
            {
                Resource = "users/by_track/{track_id}"
            };

            // Required Path Parameters
            request.AddUrlSegment("track_id", track_id.ToString());
            
            // Paging
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            
            // Sorting
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);

            return Sdk.ExecuteAsync<ListResult<UserInfo>>(request);
        }
        
        /// <summary>
        /// Get a list of User by country.
        /// </summary>
        /// <param name="country_id">Users sourcing brands in this country.</param>
        public Task<ListResult<UserInfo>> GetUserByCountryAsync(Guid country_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx(RestSharp.Method.GET)
            {
                Resource = "users/by_country/{country_id}"
            };

            // Required Path Parameters
            request.AddUrlSegment("country_id", country_id.ToString());
            
            // Paging
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            
            // Sorting
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);

            return Sdk.ExecuteAsync<ListResult<UserInfo>>(request);
        }
        
        /// <summary>
        /// Get a list of User by avatar.
        /// </summary>
        /// <param name="asset_id">Asset that is a users avatar.</param>
        public Task<ListResult<UserInfo>> GetUserByAvatarAsync(Guid asset_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx(RestSharp.Method.GET)
            {
                Resource = "users/by_avatar/{asset_id}"
            };

            // Required Path Parameters
            request.AddUrlSegment("asset_id", asset_id.ToString());
            
            // Paging
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            
            // Sorting
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);

            return Sdk.ExecuteAsync<ListResult<UserInfo>>(request);
        }
        
        /// <summary>
        /// Get a list of User by brandsource.
        /// </summary>
        /// <param name="brand_id">User has sourced this brand</param>
        public Task<ListResult<UserInfo>> GetUserByBrandSourceAsync(Guid brand_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx(RestSharp.Method.GET)
            {
                Resource = "users/by_brandsource/{brand_id}"
            };

            // Required Path Parameters
            request.AddUrlSegment("brand_id", brand_id.ToString());
            
            // Paging
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            
            // Sorting
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);

            return Sdk.ExecuteAsync<ListResult<UserInfo>>(request);
        }
        
        /// <summary>
        /// Get a list of User by charity.
        /// </summary>
        /// <param name="charity_id">Charity chosen by user.</param>
        public Task<ListResult<UserInfo>> GetUserByCharityAsync(Guid charity_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx(RestSharp.Method.GET)
            {
                Resource = "users/by_charity/{charity_id}"
            };

            // Required Path Parameters
            request.AddUrlSegment("charity_id", charity_id.ToString());
            
            // Paging
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            
            // Sorting
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);

            return Sdk.ExecuteAsync<ListResult<UserInfo>>(request);
        }
        
        /// <summary>
        /// Get a list of User by userprofile.
        /// </summary>
        /// <param name="user_profile_id">User profile.</param>
        public Task<ListResult<UserInfo>> GetUserByUserProfileAsync(Guid user_profile_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx(RestSharp.Method.GET)
            {
                Resource = "users/by_userprofile/{user_profile_id}"
            };

            // Required Path Parameters
            request.AddUrlSegment("user_profile_id", user_profile_id.ToString());
            
            // Paging
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            
            // Sorting
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);

            return Sdk.ExecuteAsync<ListResult<UserInfo>>(request);
        }
        
        /// <summary>
        /// Get a list of User by anonymizelog.
        /// </summary>
        /// <param name="anonymize_log_id">Anonymize logs created for the user.</param>
        public Task<ListResult<UserInfo>> GetUserByAnonymizeLogAsync(Guid anonymize_log_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx(RestSharp.Method.GET)
            {
                Resource = "users/by_anonymizelog/{anonymize_log_id}"
            };

            // Required Path Parameters
            request.AddUrlSegment("anonymize_log_id", anonymize_log_id.ToString());
            
            // Paging
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            
            // Sorting
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);

            return Sdk.ExecuteAsync<ListResult<UserInfo>>(request);
        }
        
        /// <summary>
        /// Get a list of User by externalaudience.
        /// </summary>
        public Task<ListResult<UserInfo>> GetUserByExternalAudienceAsync(Guid external_audience_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx(RestSharp.Method.GET)
            {
                Resource = "users/by_externalaudience/{external_audience_id}"
            };

            // Required Path Parameters
            request.AddUrlSegment("external_audience_id", external_audience_id.ToString());
            
            // Paging
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            
            // Sorting
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);

            return Sdk.ExecuteAsync<ListResult<UserInfo>>(request);
        }
        
        /// <summary>
        /// Get a list of User by userstatus.
        /// </summary>
        /// <param name="user_id">Whitelist, blacklist, pending.</param>
        public Task<ListResult<UserInfo>> GetUserByUserStatusAsync(Guid user_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            // The route says by_userstatus, yet the path segment is named user_id, and the
            // placeholder must stay as {user_id} for AddUrlSegment to match.
            var request = new RestRequestEx(RestSharp.Method.GET)
            {
                Resource = "users/by_userstatus/{user_id}"
            };

            // Required Path Parameters
            request.AddUrlSegment("user_id", user_id.ToString());
            
            // Paging
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            
            // Sorting
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);

            return Sdk.ExecuteAsync<ListResult<UserInfo>>(request);
        }

        /// <summary>
        /// Create User. Returns User created.
        /// </summary>
        public Task<ItemResult<UserInfo>> CreateUserAsync(UserInfo user)
        {
            // Creates a user from the full UserInfo body. There is no matching update method in
            // this class.
            var request = new RestRequestEx(RestSharp.Method.POST)
            {
                Resource = "users"
            };
           
            // Body Content
            request.AddJsonBody(user);

            return Sdk.ExecuteAsync<ItemResult<UserInfo>>(request);
        }

        /// <summary>
        /// Delete the User specified by Guid.
        /// </summary>
        public Task<ActionResult> DeleteUserAsync(Guid user_id)
        {
            // Deletes by path id only, and the result carries no item.
            var request = new RestRequestEx(RestSharp.Method.DELETE)
            {
                 Resource = "users/{user_id}"
            };

            // Required Path Parameters
            request.AddUrlSegment("user_id", user_id.ToString());
            
            return Sdk.ExecuteAsync<ActionResult>(request);
        }
    }
}
