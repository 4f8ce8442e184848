namespace Norrotec.SDK.Models
{
    /// <summary>
    /// Concrete action; its fields come from ActionInfo.
    /// </summary>
    public class Action : ActionInfo
    {
    }
}
