namespace Norrotec.SDK.Models
{
    /// <summary>
    /// A requested publication to a registered web-hook receiver.
    /// </summary>
    public class WebHookEventInfo : Norrotec.SDK.SDKModel
    {
    }
}
