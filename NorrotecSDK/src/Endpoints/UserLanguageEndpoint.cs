/*
 * Exposes the user-language REST resource through six calls: one fetch by id, two paged lookups,
 * and create, update and delete. Each call sends exactly one request. It builds a RestRequestEx
 * with a verb and a resource path, turns a Guid into a path segment wherever the template has a
 * placeholder, and adds optional query values or a JSON body before handing off to
 * Sdk.ExecuteAsync. The two list lookups share one shape and differ only in the path and in which
 * Guid fills it.
 */
using System.Threading.Tasks;
using System;

using Norrotec.SDK.Models;

namespace Norrotec.SDK.Endpoints
{
    public class UserLanguageEndpoint : EndpointBase
    {
        /// <summary>
        /// Forwards api to EndpointBase with no further setup.
        /// </summary>
        public UserLanguageEndpoint(NorrotecSDK api) : base(api)
        {
        }

        /// <summary>
        /// Get a UserLanguage specified by id.
        /// </summary>
        public Task<ItemResult<UserLanguageInfo>> GetUserLanguageAsync(Guid user_language_id)
        {
            // The name inside the braces must match the AddUrlSegment call below, or the
            // placeholder is left unreplaced in the URL.
            var request = new RestRequestEx(RestSharp.Method.GET)
            {
                Resource = "userlanguages/{user_language_id}"
            };

            // Required Path Parameters
            request.AddUrlSegment("user_language_id", user_language_id.ToString());
           
            // The task from ExecuteAsync is returned directly rather than awaited, so this method
            // adds no async state machine of its own.
            return Sdk.ExecuteAsync<ItemResult<UserLanguageInfo>>(request);
        }
        
        /// <summary>
        /// Get a list of UserLanguage by user.
        /// </summary>
        /// <param name="user_id">User with that language.</param>
        public Task<ListResult<UserLanguageInfo>> GetUserLanguageByUserAsync(Guid user_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            // The user id goes into the path; the remaining arguments become named request
            // parameters.
            var request = new RestRequestEx(RestSharp.Method.GET)
            {
                Resource = "userlanguages/by_user/{user_id}"
            };

            // Required Path Parameters
            request.AddUrlSegment("user_id", user_id.ToString());
            
            // Paging
            request.AddParameter("skip", skip);
            // With no paging arguments the request still carries skip=0 and take=10, and the
            // values are passed through without any range check.
            request.AddParameter("take", take);
            
            // Sorting
            request.AddParameter("order_by", order_by);
            // Both sorting values are always added, so the request never leaves them out even when
            // the caller keeps the defaults.
            request.AddParameter("descending", descending);

            return Sdk.ExecuteAsync<ListResult<UserLanguageInfo>>(request);
        }
        
        /// <summary>
        /// Get a list of UserLanguage by language.
        /// </summary>
        /// <param name="language_id">User with that language.</param>
        public Task<ListResult<UserLanguageInfo>> GetUserLanguageByLanguageAsync(Guid language_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            // Mirrors the lookup by user, with language_id filling the path instead.
            var request = new RestRequestEx(RestSharp.Method.GET)
            {
                Resource = "userlanguages/by_language/{language_id}"
            };

            // Required Path Parameters
            request.AddUrlSegment("language_id", language_id.ToString());
            
            // Paging
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            
            // Sorting
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);

            return Sdk.ExecuteAsync<ListResult<UserLanguageInfo>>(request);
        }

        /// <summary>
        /// Create UserLanguage. Returns UserLanguage created.
        /// </summary>
        public Task<ItemResult<UserLanguageInfo>> CreateUserLanguageAsync(UserLanguageInfo userlanguage)
        {
            // No id appears in the URL for a create; everything about the new user-language
            // travels in the serialized JSON body.
            var request = new RestRequestEx(RestSharp.Method.POST)
            {
                Resource = "userlanguages"
            };
           
            // Body Content
            request.AddJsonBody(userlanguage);

            return Sdk.ExecuteAsync<ItemResult<UserLanguageInfo>>(request);
        }

        /// <summary>
        /// Update a UserLanguage. Returns UserLanguage updated.
        /// </summary>
        public Task<ItemResult<UserLanguageInfo>> UpdateUserLanguageAsync(Guid user_language_id, UserLanguageInfo userlanguage)
        {
            // The path id and the body are set independently, and the code does not compare the
            // path id with any id inside userlanguage.
            var request = new RestRequestEx(RestSharp.Method.PUT)
            {
                Resource = "userlanguages/{user_language_id}"
            };

            // Required Path Parameters
            request.AddUrlSegment("user_language_id", user_language_id.ToString());
           
            // Body Content
            request.AddJsonBody(userlanguage);

            return Sdk.ExecuteAsync<ItemResult<UserLanguageInfo>>(request);
        }

        /// <summary>
        /// Delete the UserLanguage specified by Guid.
        /// </summary>
        public Task<ActionResult> DeleteUserLanguageAsync(Guid user_language_id)
        {
            // There is no body, so the record to delete is chosen only by the Guid in the path.
            var request = new RestRequestEx(RestSharp.Method.DELETE)
            {
                 Resource = "userlanguages/{user_language_id}"
            };

            // Required Path Parameters
            request.AddUrlSegment("user_language_id", user_language_id.ToString());
            
            // Returns an ActionResult rather than an item, so a successful delete hands back no
            // UserLanguageInfo.
            return Sdk.ExecuteAsync<ActionResult>(request);
        }
    }
}
