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
    public class AnonymizeLogEndpoint : EndpointBase
    {
        public AnonymizeLogEndpoint(NorrotecSDK api) : base(api)
		{
        }

        /// <summary>
        /// Returns anonymize log by the specified identifier.
        /// </summary>
        /// <param name="anonymize_log_id">The unique identifier of the anonymize log to retrieve.</param>
        public Task<ItemResult<AnonymizeLogInfo>> GetAnonymizeLogAsync(Guid anonymize_log_id)
        {
			// The id fills the {anonymize_log_id} placeholder, so both names must match exactly.
			var request = new RestRequestEx(Method.GET);
			request.Resource = "anonymizelogs/{anonymize_log_id}";
							request.AddUrlSegment("anonymize_log_id", anonymize_log_id.ToString());
				

			return Sdk.ExecuteAsync<ItemResult<AnonymizeLogInfo>>(request);
        }

        
        /// <summary>
        /// Deletes the anonymize log by the specified identifier.
        /// </summary>
        /// <param name="anonymize_log_id">The unique identifier of the anonymize log to delete.</param>
        public Task<ActionResult> DeleteAnonymizeLogAsync(Guid anonymize_log_id)
        {
			// This returns an ActionResult rather than an ItemResult of the log.
			var request = new RestRequestEx(Method.DELETE);
			request.Resource = "anonymizelogs/{anonymize_log_id}";
				 				request.AddUrlSegment("anonymize_log_id", anonymize_log_id.ToString());
						
			return Sdk.ExecuteAsync<ActionResult>(request);
        }
	}
}
