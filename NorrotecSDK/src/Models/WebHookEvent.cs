#pragma warning disable 1591

namespace Norrotec.SDK.Models
{
    using Newtonsoft.Json;

    /// <summary>
    /// WebHook Event, which contains detailed information about a requested publication to a registered web-hook Receiver.Publication
    /// </summary>
    public partial class WebHookEvent : WebHookEventInfo
    {
    }
}
