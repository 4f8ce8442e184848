/*
 * Passes the SDK client to EndpointBase and declares no requests of its own.
 */
namespace Norrotec.SDK.Endpoints
{
    /// <summary>
    /// ActionResponse endpoint.
    /// </summary>
    public class ActionResponseEndpoint : EndpointBase
    {
        public ActionResponseEndpoint(NorrotecSDK api)
            : base(api) { }
    }
}
