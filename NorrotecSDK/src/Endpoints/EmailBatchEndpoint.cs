using Norrotec.SDK.Models;
using Newtonsoft.Json.Linq;
using RestSharp;
using System;
using System.Threading.Tasks;

namespace Norrotec.SDK.Endpoints
{
    /// <summary>
    /// This endpoint offers only read by id and delete.
    /// </summary>
    public class EmailBatchEndpoint : EndpointBase
    {
        public EmailBatchEndpoint(NorrotecSDK api) : base(api)
		{
        }

        /// <summary>
        /// Returns email batch by the specified identifier.
        /// </summary>
        /// <param name="email_batch_id">The unique identifier of the email batch to retrieve.</param>
        public Task<ItemResult<EmailBatchInfo>> GetEmailBatchAsync(Guid email_batch_id)
        {
			var request = new RestRequestEx(Method.GET);
			// The path segment is sent exactly as spelled here, so changing it changes the route
			// the request reaches.
			request.Resource = "emailbatchs/{email_batch_id}";
							request.AddUrlSegment("email_batch_id", email_batch_id.ToString());
				

			return Sdk.ExecuteAsync<ItemResult<EmailBatchInfo>>(request);
        }

        
        /// <summary>
        /// Deletes the email batch by the specified identifier.
        /// </summary>
        /// <param name="email_batch_id">The unique identifier of the email batch to delete.</param>
        public Task<ActionResult> DeleteEmailBatchAsync(Guid email_batch_id)
        {
			// This returns an ActionResult, not an ItemResult of the batch.
			var request = new RestRequestEx(Method.DELETE);
			request.Resource = "emailbatchs/{email_batch_id}";
				 				request.AddUrlSegment("email_batch_id", email_batch_id.ToString());
						
			return Sdk.ExecuteAsync<ActionResult>(request);
        }
	}
}
