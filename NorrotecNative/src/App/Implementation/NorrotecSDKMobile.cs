/*
 * Overrides the SDK's response check so that any status outside six accepted codes throws an
 * EndpointException. When a failed response's body starts with a JSON object, it is parsed as an
 * ActionResult, and known error codes replace the status description with a user-facing message.
 * ErrorException is raised only after the status check passes.
 */
using System;
using System.Net;
using Norrotec.SDK;
using Norrotec.SDK.Exceptions;
using Newtonsoft.Json;
using RestSharp;

namespace Norrotec.Native.App.Implementation
{
    public class NorrotecSDKMobile : NorrotecSDK
    {
        public NorrotecSDKMobile(String baseUrl) : base(baseUrl)
        {
        }

        protected override void ValidateResponse(IRestResponse response)
        {
            switch (response.StatusCode)
            {
                case HttpStatusCode.OK:
                case HttpStatusCode.Created:
                case HttpStatusCode.Accepted:
                case HttpStatusCode.NoContent:
                case HttpStatusCode.NotModified:
                case HttpStatusCode.Continue:
                    break;
                default:
                    // Bodies with leading whitespace or a JSON array skip parsing and get the
                    // generic message.
                    if (!String.IsNullOrWhiteSpace(response.Content) && response.Content.StartsWith("{"))
                    {
                        var actionResult = JsonConvert.DeserializeObject<ActionResult>(response.Content);
                        if (actionResult != null)
                        {
                            // A missing error_code becomes 0, which matches no case. Codes 201 to
                            // 203 share one message, and 5002 has another.
                            switch (actionResult.error_code ?? 0)
                            {
                                case 203:
                                    throw new EndpointException(response.StatusCode, "Obvetix is open to U.S. residents only.");
                                case 202:
                                    throw new EndpointException(response.StatusCode, "Obvetix is open to U.S. residents only.");
                                case 201:
                                    throw new EndpointException(response.StatusCode, "Obvetix is open to U.S. residents only.");
                                case 5002:
                                    throw new EndpointException(response.StatusCode, "Your account has been suspended. Please contact support.");
                            }
                        }
                    }
                    // Reached for every unmatched failure, so the default branch always throws.
                    throw new EndpointException(response.StatusCode, response.StatusDescription);
            }

            // Only reachable when the status was one of the accepted codes.
            if (response.ErrorException != null)
            {
                throw new ApplicationException("Error retrieving response.  Check inner details for more info.", response.ErrorException);
            }
        }
    }
}
