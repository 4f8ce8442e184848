namespace Norrotec.SDK.Models
{
    /// <summary>
    /// Concrete action config; its fields come from ActionConfigInfo.
    /// </summary>
    public class ActionConfig : ActionConfigInfo
    {
    }
}
