/*
 * Wraps the errorlogs REST resource with single-record get, create, update and delete calls. Each
 * builds a RestRequestEx, sets the verb and path, and fills {error_log_id} or a JSON body. It then
 * returns the inherited Sdk.ExecuteAsync task for the matching result type, so reads here go by
 * id.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RestSharp;
using RestSharp.Authenticators;
using RestSharp.Serialization.Json;
using Norrotec.SDK.Models;
using System;
using System.Threading.Tasks;

namespace Norrotec.SDK.Endpoints
{
    public class ErrorLogEndpoint : EndpointBase
    {
        public ErrorLogEndpoint(NorrotecSDK api) : base(api)
        {
        }
	
        public Task<ItemResult<ErrorLogInfo>> GetErrorLogAsync(Guid error_log_id)
        {
        	
            var request = new RestRequestEx(Method.GET);
            request.Resource = "errorlogs/{error_log_id}";
            request.AddUrlSegment("error_log_id", error_log_id.ToString());
			
            return Sdk.ExecuteAsync<ItemResult<ErrorLogInfo>>(request);
        }
        

        public Task<ItemResult<ErrorLogInfo>> CreateErrorLogAsync(ErrorLogInfo errorlog)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "errorlogs";
			
            // RestSharp's AddJsonBody serializes the ErrorLogInfo into the body of a POST to the
            // bare collection path.
            request.AddJsonBody(errorlog);			
			
            return Sdk.ExecuteAsync<ItemResult<ErrorLogInfo>>(request);
        }

        public Task<ItemResult<ErrorLogInfo>> UpdateErrorLogAsync(Guid error_log_id, ErrorLogInfo errorlog)
        {
            var request = new RestRequestEx(Method.PUT);
            request.Resource = "errorlogs/{error_log_id}";
            request.AddUrlSegment("error_log_id", error_log_id.ToString());
            request.AddJsonBody(errorlog);			

            return Sdk.ExecuteAsync<ItemResult<ErrorLogInfo>>(request);
        }

        public Task<ActionResult> DeleteErrorLogAsync(Guid error_log_id)
        {
        	
            var request = new RestRequestEx(Method.DELETE);
            request.Resource = "errorlogs/{error_log_id}";
            // Delete asks for ActionResult rather than an item wrapper, so no ErrorLogInfo comes
            // back from this call.
            request.AddUrlSegment("error_log_id", error_log_id.ToString());
			
            return Sdk.ExecuteAsync<ActionResult>(request);
        }

    }
}
