#pragma warning disable 1591

namespace Norrotec.SDK.Models
{
    using Newtonsoft.Json;

    /// <summary>
    /// WebHook Selection
    /// </summary>
    public partial class WebHookSelection : WebHookSelectionInfo
    {
    }
}
