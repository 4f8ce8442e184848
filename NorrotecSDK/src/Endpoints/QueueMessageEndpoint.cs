/*
 * Wraps queue message records in four async REST calls: get, create, update and delete. Unlike
 * most sibling endpoints it has no list method. Each call builds a fresh RestRequestEx and returns
 * the task from Sdk.ExecuteAsync directly, with no state kept between calls.
 */
using Norrotec.SDK.Models;
using System;
using System.Threading.Tasks;
using RestSharp;

namespace Norrotec.SDK.Endpoints
{
    public class QueueMessageEndpoint : EndpointBase
    {
        public QueueMessageEndpoint(NorrotecSDK api) : base(api)
        {
        }

        public Task<ItemResult<QueueMessageInfo>> GetQueueMessageAsync(Guid queue_message_id)
        {
            var request = new RestRequestEx( Method.GET);
            request.Resource = "queuemessages/{queue_message_id}";
            request.AddUrlSegment("queue_message_id", queue_message_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<QueueMessageInfo>>(request);
        }
        /// <summary>
        /// Posts the message object as the JSON body to the collection root. No id is in the path.
        /// </summary>
        public Task<ItemResult<QueueMessageInfo>> CreateQueueMessageAsync(QueueMessageInfo queuemessage)
        {
            var request = new RestRequestEx( Method.POST);
            request.Resource = "queuemessages";
            request.AddJsonBody(queuemessage);
            return Sdk.ExecuteAsync<ItemResult<QueueMessageInfo>>(request);
        }
        /// <summary>
        /// The id goes in the path and the updated message in the body. They are not compared here.
        /// </summary>
        public Task<ItemResult<QueueMessageInfo>> UpdateQueueMessageAsync(Guid queue_message_id,QueueMessageInfo queuemessage)
        {
            var request = new RestRequestEx( Method.PUT);
            request.Resource = "queuemessages/{queue_message_id}";
            request.AddUrlSegment("queue_message_id", queue_message_id.ToString());
            request.AddJsonBody(queuemessage);
            return Sdk.ExecuteAsync<ItemResult<QueueMessageInfo>>(request);
        }
        /// <summary>
        /// The result is read as an ActionResult.
        /// </summary>
        public Task<ActionResult> DeleteQueueMessageAsync(Guid queue_message_id)
        {
            var request = new RestRequestEx( Method.DELETE);
            request.Resource = "queuemessages/{queue_message_id}";
            request.AddUrlSegment("queue_message_id", queue_message_id.ToString());
            return Sdk.ExecuteAsync<ActionResult>(request);
        }
    }
}
