/*
 * Wraps the smsmessages resource in five REST calls: fetch one message by id, page through a
 * keyword search, create, replace and delete. Each method builds a fresh RestRequestEx, sets its
 * resource path, fills in any id placeholder and parameters or a JSON body, and returns the task
 * from Sdk.ExecuteAsync without awaiting it. Single-message calls decode into ItemResult, the
 * search decodes into ListResult, and delete decodes into ActionResult.
 */
using System;
using System.Threading.Tasks;
using RestSharp;
using Norrotec.SDK.Models;

namespace Norrotec.SDK.Endpoints
{
    public class SMSMessageEndpoint : EndpointBase
    {
        /// <summary>
        /// Passes the SDK instance on to EndpointBase. This class keeps no state of its own.
        /// </summary>
        public SMSMessageEndpoint(NorrotecSDK api) : base(api) { }

        /// <summary>
        /// Gets a specified SMSMessage
        /// </summary>
        public Task<ItemResult<SMSMessageInfo>> GetSMSMessageAsync(Guid sms_message_id)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "smsmessages/{sms_message_id}";
            // The segment name must match the {sms_message_id} placeholder exactly, or the id is
            // not substituted. Guid.ToString gives the hyphenated 36-character form.
            request.AddUrlSegment("sms_message_id", sms_message_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<SMSMessageInfo>>(request);
        }

        /// <summary>
        /// Query all SMSMessages
        /// </summary>
        public Task<ListResult<SMSMessageInfo>> Find(int skip = 0,int take = 10,string keyword = "",string order_by = "",bool descending = false)
        {
            RestRequestEx request = new RestRequestEx(Method.GET);
            
            request.Resource = "smsmessages";
            // With the defaults the call asks for the first 10 items. For example, skip 20 with
            // take 10 asks for the third page of ten.
            request.AddParameter("skip",skip);
            request.AddParameter("take",take);
            // Every AddParameter call here is unconditional, so an empty order_by or keyword is
            // still added to the request.
            request.AddParameter("order_by",order_by);
            request.AddParameter("descending",descending);
            request.AddParameter("keyword",keyword);
            return Sdk.ExecuteAsync<ListResult<SMSMessageInfo>>(request);
        }


        /// <summary>
        /// Create a new SMSMessage.
        /// </summary>
        public Task<ItemResult<SMSMessageInfo>> CreateSMSMessageAsync(SMSMessageInfo smsmessage)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "smsmessages";
            // The whole SMSMessageInfo is serialized as the JSON body, and the path carries no id.
            request.AddJsonBody(smsmessage);
            return Sdk.ExecuteAsync<ItemResult<SMSMessageInfo>>(request);
        }

        /// <summary>
        /// Update SMSMessage.
        /// </summary>
        public Task<ItemResult<SMSMessageInfo>> UpdateSMSMessageAsync(Guid sms_message_id, SMSMessageInfo smsmessage)
        {
            var request = new RestRequestEx(Method.PUT);
            request.Resource = "smsmessages/{sms_message_id}";
            request.AddUrlSegment("sms_message_id",sms_message_id.ToString());
            // The record to replace is chosen by the id in the path, not by anything in the body.
            request.AddJsonBody(smsmessage);
            return Sdk.ExecuteAsync<ItemResult<SMSMessageInfo>>(request);
        }

        /// <summary>
        /// Delete SMSMessage.
        /// </summary>
        public Task<ActionResult> DeleteSMSMessageAsync(Guid sms_message_id)
        {
            var request = new RestRequestEx(Method.DELETE);
            request.Resource = "smsmessages/{sms_message_id}";
            request.AddUrlSegment("sms_message_id",sms_message_id.ToString());
            return Sdk.ExecuteAsync<ActionResult>(request);
        }

    }
}
