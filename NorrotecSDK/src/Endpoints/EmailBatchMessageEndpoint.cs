using Norrotec.SDK.Models;
using Newtonsoft.Json.Linq;
using RestSharp;
using System;
using System.Threading.Tasks;

namespace Norrotec.SDK.Endpoints
{
    /// <summary>
    /// This endpoint offers read by id, listing by batch, and delete.
    /// </summary>
    public class EmailBatchMessageEndpoint : EndpointBase
    {
        public EmailBatchMessageEndpoint(NorrotecSDK api) : base(api)
		{
        }

        /// <summary>
        /// Returns email batch message by the specified identifier.
        /// </summary>
        /// <param name="email_batch_message_id">The unique identifier of the email batch message to retrieve.</param>
        public Task<ItemResult<EmailBatchMessageInfo>> GetEmailBatchMessageAsync(Guid email_batch_message_id)
        {
			var request = new RestRequestEx(Method.GET);
			// The id fills the {email_batch_message_id} placeholder, so both names must match
			// exactly.
			request.Resource = "emailbatchmessages/{email_batch_message_id}";
							request.AddUrlSegment("email_batch_message_id", email_batch_message_id.ToString());
				

			// The task is returned unawaited, and the caller awaits it.
			return Sdk.ExecuteAsync<ItemResult<EmailBatchMessageInfo>>(request);
        }

        
        /// <summary>
        /// Returns a list of email batch message by the specifed email batch.
        /// </summary>
        /// <param name="email_batch_id">The unique identifier of the email batch.</param>
        /// <param name="skip">The number of items to skip before starting to collect the result set.</param>
        /// <param name="take">The number of items to return.</param>
        /// <param name="order_by">The column to order() the data by. May be composed in the form of Column1, Column2.  May be referenced related entities in the form of Related1.Related2.Column.</param>
        /// <param name="descending">True is the order_by is descending order; otherwise, ascending.</param>
        public Task<ListResult<EmailBatchMessageInfo>> GetEmailBatchMessageByEmailBatchAsync(
            Guid email_batch_id,
			int skip = 0,
            int take = 10,
            string order_by = "",
            bool descending = false)
        {
			// Messages are listed under their batch id in the path. Paging and ordering go in the
			// query string.
			var request = new RestRequestEx(Method.GET);
			request.Resource = "emailbatchmessages/by_emailbatch/{email_batch_id}";
						request.AddUrlSegment("email_batch_id", email_batch_id.ToString());
				// Paging is by offset, so skip 10 with the default take 10 returns items 11 to 20.
				request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			// An empty order_by is still sent as a parameter.
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
			
			return Sdk.ExecuteAsync<ListResult<EmailBatchMessageInfo>>(request);
        }

        
        /// <summary>
        /// Deletes the email batch message by the specified identifier.
        /// </summary>
        /// <param name="email_batch_message_id">The unique identifier of the email batch message to delete.</param>
        public Task<ActionResult> DeleteEmailBatchMessageAsync(Guid email_batch_message_id)
        {
			// This returns an ActionResult, not an ItemResult of the message.
			var request = new RestRequestEx(Method.DELETE);
			request.Resource = "emailbatchmessages/{email_batch_message_id}";
				 				request.AddUrlSegment("email_batch_message_id", email_batch_message_id.ToString());
						
			return Sdk.ExecuteAsync<ActionResult>(request);
        }
	}
}
