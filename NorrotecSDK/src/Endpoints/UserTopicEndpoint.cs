/*
 * Wraps the usertopics REST resource in typed asynchronous calls: get by id, paged lists by user
 * or by topic, and create, replace and delete. Each method builds a new RestRequestEx with a verb
 * and resource template, fills a path segment, query parameters or a JSON body, and returns the
 * inherited Sdk's ExecuteAsync task without awaiting it. The two list calls share one parameter
 * set and differ only in route and path id, and the class holds no state between calls.
 */
namespace Norrotec.SDK.Endpoints
{
    using RestSharp;
    using Norrotec.SDK.Models;
    using System;
    using System.Threading.Tasks;
    
    public class UserTopicEndpoint : EndpointBase
    {
        
        /// <summary>
        /// Hands api to EndpointBase; the methods send their requests through the inherited Sdk.
        /// </summary>
        public UserTopicEndpoint(NorrotecSDK api) : 
                base(api)
        {
        }
        
        /// <summary>
        /// Get. License required: [User Target]
        /// </summary>
        public Task<ItemResult<UserTopicInfo>> GetUserTopicAsync(System.Guid user_topic_id)
        {
            RestRequestEx request = new RestRequestEx(Method.GET);
            request.Resource = "usertopics/{user_topic_id}";
            // The id is rendered by Guid.ToString() and substituted for the matching
            // {user_topic_id} placeholder.
            request.AddUrlSegment("user_topic_id", user_topic_id.ToString());
            return this.Sdk.ExecuteAsync<ItemResult<UserTopicInfo>>(request);
        }
        
        /// <summary>
        /// Returns rows for the given userId in descending order by updateDate. License required: [User Target]
        /// </summary>
        public Task<ListResult<UserTopicInfo>> GetUserTopicByUserAsync(System.Guid user_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            RestRequestEx request = new RestRequestEx(Method.GET);
            request.Resource = "usertopics/by_user/{user_id}";
            request.AddUrlSegment("user_id", user_id.ToString());
            // skip, take, order_by and descending are added as given, with no checks here; with
            // the defaults this is skip=0, take=10, an empty order_by and descending=false.
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            return this.Sdk.ExecuteAsync<ListResult<UserTopicInfo>>(request);
        }
        
        /// <summary>
        /// Returns rows for the given topicId in descending order by updateDate. License required: [User Target]
        /// </summary>
        public Task<ListResult<UserTopicInfo>> GetUserTopicByTopicAsync(System.Guid topic_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            RestRequestEx request = new RestRequestEx(Method.GET);
            request.Resource = "usertopics/by_topic/{topic_id}";
            // The topic id fills the by_topic path, so the same paging parameters now apply to one
            // topic's rows instead of one user's.
            request.AddUrlSegment("topic_id", topic_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            return this.Sdk.ExecuteAsync<ListResult<UserTopicInfo>>(request);
        }
        
        /// <summary>
        /// Create. License required: [User Target]
        /// </summary>
        public Task<ItemResult<UserTopicInfo>> CreateUserTopicAsync(UserTopicInfo usertopic)
        {
            RestRequestEx request = new RestRequestEx(Method.POST);
            request.Resource = "usertopics";
            // The model is serialized as the JSON body of the POST, with no id in the path.
            request.AddJsonBody(usertopic);
            return this.Sdk.ExecuteAsync<ItemResult<UserTopicInfo>>(request);
        }
        
        /// <summary>
        /// Replace. License required: [User Target]
        /// </summary>
        public Task<ItemResult<UserTopicInfo>> UpdateUserTopicAsync(System.Guid user_topic_id, UserTopicInfo usertopic)
        {
            RestRequestEx request = new RestRequestEx(Method.PUT);
            request.Resource = "usertopics/{user_topic_id}";
            // The path id picks the row to replace and the body carries the complete new model.
            request.AddUrlSegment("user_topic_id", user_topic_id.ToString());
            request.AddJsonBody(usertopic);
            return this.Sdk.ExecuteAsync<ItemResult<UserTopicInfo>>(request);
        }
        
        /// <summary>
        /// Delete. License required: [User Target]
        /// </summary>
        public Task<ActionResult> DeleteUserTopicAsync(System.Guid user_topic_id)
        {
            RestRequestEx request = new RestRequestEx(Method.DELETE);
            request.Resource = "usertopics/{user_topic_id}";
            // Only the path id is sent; the result is an ActionResult without a model.
            request.AddUrlSegment("user_topic_id", user_topic_id.ToString());
            return this.Sdk.ExecuteAsync<ActionResult>(request);
        }
    }
}
