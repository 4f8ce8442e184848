/*
 * Adds nothing beyond EndpointBase except forwarding the SDK client.
 */
namespace Norrotec.SDK.Endpoints
{
    /// <summary>
    /// Asset endpoint.
    /// </summary>
    public class AssetEndpoint : EndpointBase
    {
        public AssetEndpoint(NorrotecSDK api)
            : base(api) { }
    }
}
