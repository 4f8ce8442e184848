namespace Norrotec.SDK.Models
{
    /// <summary>
    /// An event a web-hook receiver has selected.
    /// </summary>
    public class WebHookSelectionInfo : Norrotec.SDK.SDKModel
    {
    }
}
