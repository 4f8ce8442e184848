/*
 * Wraps the twilionumbers REST resource with get, keyword search, create, update and delete. Each
 * method builds one request, fills the twilio_number_id placeholder where the path has one, and
 * adds search parameters or a JSON body. It returns the task from Sdk.ExecuteAsync unawaited, and
 * the class keeps no state between calls.
 */
using RestSharp;
using Norrotec.SDK.Models;
using Norrotec.SDK.Models.Requests;
using System;
using System.Threading.Tasks;

namespace Norrotec.SDK.Endpoints
{
    public class TwilioNumberEndpoint : EndpointBase
    {

        public TwilioNumberEndpoint(NorrotecSDK api) :
            base(api)
        {
        }

        public Task<ItemResult<TwilioNumberInfo>> GetTwilioNumberAsync(Guid twilio_number_id)
        {
            var q = new RestRequestEx(Method.GET);
            q.Resource = "twilionumbers/{twilio_number_id}";
            q.AddUrlSegment("twilio_number_id", twilio_number_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<TwilioNumberInfo>>(q);
        }

        /// <summary>
        /// This is the only list call in the class. All five values are added even at their
        /// defaults, so Find() sends skip 0, take 10, an empty keyword and order_by, and descending
        /// false.
        /// </summary>
        public Task<ListResult<TwilioNumberInfo>> Find(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false)
        {
            var q = new RestRequestEx(Method.GET);
            q.Resource = "twilionumbers";
            q.AddParameter("skip", skip);
            q.AddParameter("take", take);
            q.AddParameter("order_by", order_by);
            q.AddParameter("descending", descending);
            q.AddParameter("keyword", keyword);
            return Sdk.ExecuteAsync<ListResult<TwilioNumberInfo>>(q);
        }

        /// <summary>
        /// No id in the path; the TwilioNumberInfo is sent whole as JSON.
        /// </summary>
        public Task<ItemResult<TwilioNumberInfo>> CreateTwilioNumberAsync(TwilioNumberInfo twilionumber)
        {
            var q = new RestRequestEx(Method.POST);
            q.Resource = "twilionumbers";
            q.AddJsonBody(twilionumber);
            return Sdk.ExecuteAsync<ItemResult<TwilioNumberInfo>>(q);
        }

        /// <summary>
        /// Update and delete use the same twilionumbers/{twilio_number_id} path: update sends the
        /// full object as JSON, and delete sends no body.
        /// </summary>
        public Task<ItemResult<TwilioNumberInfo>> UpdateTwilioNumberAsync(Guid twilio_number_id, TwilioNumberInfo twilionumber)
        {
            var q = new RestRequestEx(Method.PUT);
            q.Resource = "twilionumbers/{twilio_number_id}";
            q.AddUrlSegment("twilio_number_id", twilio_number_id.ToString());
            q.AddJsonBody(twilionumber);
            return Sdk.ExecuteAsync<ItemResult<TwilioNumberInfo>>(q);
        }

        public Task<ActionResult> DeleteTwilioNumberAsync(Guid twilio_number_id)
        {
            var q = new RestRequestEx(Method.DELETE);
            q.Resource = "twilionumbers/{twilio_number_id}";
            q.AddUrlSegment("twilio_number_id", twilio_number_id.ToString());
            return Sdk.ExecuteAsync<ActionResult>(q);
        }
    }
}
