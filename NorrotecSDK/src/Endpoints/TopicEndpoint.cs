/*
 * Exposes the topics REST routes for single fetch, keyword search, create, update and delete of
 * TopicInfo records. Each call assembles a RestRequestEx, sets the route and its topic_id
 * placeholder, and adds query parameters or a JSON body. The task from Sdk.ExecuteAsync is
 * returned to the caller unawaited.
 */
using System;
using System.Threading.Tasks;
using RestSharp;
using Norrotec.SDK.Models;

namespace Norrotec.SDK.Endpoints
{
    public class TopicEndpoint : EndpointBase
    {
        public TopicEndpoint(NorrotecSDK api) : base(api)
        {
        }

        public Task<ItemResult<TopicInfo>> GetTopicAsync(Guid topic_id)
        {
            var request = new RestRequestEx(Method.GET);

            request.Resource = "topics/{topic_id}";
            request.AddUrlSegment("topic_id", topic_id.ToString());

            return Sdk.ExecuteAsync<ItemResult<TopicInfo>>(request);
        }

        /// <summary>
        /// Unlike the owner-scoped list calls elsewhere, this one has no id filter, only paging,
        /// ordering and keyword. The defaults are skip 0, take 10, empty keyword and order_by, and
        /// descending false.
        /// </summary>
        public Task<ListResult<TopicInfo>> Find(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "topics";

            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);

            return Sdk.ExecuteAsync<ListResult<TopicInfo>>(request);
        }

        public Task<ItemResult<TopicInfo>> CreateTopicAsync(TopicInfo topic)
        {
            var request = new RestRequestEx(Method.POST);

            request.Resource = "topics";

            request.AddJsonBody(topic);

            return Sdk.ExecuteAsync<ItemResult<TopicInfo>>(request);
        }

        /// <summary>
        /// Uses PUT with the id in the path and the topic serialized as JSON, and returns the topic
        /// as read back in the ItemResult.
        /// </summary>
        public Task<ItemResult<TopicInfo>> UpdateTopicAsync(Guid topic_id, TopicInfo topic)
        {
            var request = new RestRequestEx(Method.PUT);

            request.Resource = "topics/{topic_id}";
            request.AddUrlSegment("topic_id", topic_id.ToString());

            request.AddJsonBody(topic);

            return Sdk.ExecuteAsync<ItemResult<TopicInfo>>(request);
        }

        /// <summary>
        /// Shares the topics/{topic_id} route with get and update and differs only by the DELETE
        /// verb.
        /// </summary>
        public Task<ActionResult> DeleteTopicAsync(Guid topic_id)
        {
            var request = new RestRequestEx(Method.DELETE);

            request.Resource = "topics/{topic_id}";
            request.AddUrlSegment("topic_id", topic_id.ToString());

            return Sdk.ExecuteAsync<ActionResult>(request);
        }
    }
}
