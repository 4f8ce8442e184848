/*
 * Only forwards the SDK client to EndpointBase; no requests defined.
 */
namespace Norrotec.SDK.Endpoints
{
    /// <summary>
    /// Brand endpoint.
    /// </summary>
    public class BrandEndpoint : EndpointBase
    {
        public BrandEndpoint(NorrotecSDK api)
            : base(api) { }
    }
}
