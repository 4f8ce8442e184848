/*
 * Holds no requests; only passes the SDK instance to EndpointBase.
 */
using Newtonsoft.Json;
using RestSharp;
using Norrotec.SDK.Extensions;
using Norrotec.SDK.Models;

namespace Norrotec.SDK.Endpoints
{	
	public class AuthEndpoint : EndpointBase
	{
	    public AuthEndpoint(NorrotecSDK api) : base(api)
	    {}
	}
}
