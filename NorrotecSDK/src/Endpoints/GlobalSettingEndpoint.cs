/*
 * Holds no requests; the constructor forwards the SDK client to EndpointBase.
 */
namespace Norrotec.SDK.Endpoints
{
    /// <summary>
    /// GlobalSetting endpoint.
    /// </summary>
    public class GlobalSettingEndpoint : EndpointBase
    {
        public GlobalSettingEndpoint(NorrotecSDK api)
            : base(api) { }
    }
}
