/*
 * Declares no requests; its constructor only hands the SDK client on to EndpointBase.
 */
namespace Norrotec.SDK.Endpoints
{
    /// <summary>
    /// ActionSettingTemplate endpoint.
    /// </summary>
    public class ActionSettingTemplateEndpoint : EndpointBase
    {
        public ActionSettingTemplateEndpoint(NorrotecSDK api)
            : base(api) { }
    }
}
