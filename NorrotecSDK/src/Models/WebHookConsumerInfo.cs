namespace Norrotec.SDK.Models
{
    /// <summary>
    /// A registered web-hook receiver.
    /// </summary>
    public class WebHookConsumerInfo : Norrotec.SDK.SDKModel
    {
    }
}
