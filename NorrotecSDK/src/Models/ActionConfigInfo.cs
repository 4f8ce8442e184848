namespace Norrotec.SDK.Models
{
    /// <summary>
    /// Configuration of an action kind.
    /// </summary>
    public class ActionConfigInfo : Norrotec.SDK.SDKModel
    {
    }
}
