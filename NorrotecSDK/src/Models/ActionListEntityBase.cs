namespace Norrotec.SDK.Models
{
    /// <summary>
    /// Base of the action list entries.
    /// </summary>
    public class ActionListEntityBase : Norrotec.SDK.SDKModel
    {
    }
}
