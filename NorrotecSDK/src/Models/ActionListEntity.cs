namespace Norrotec.SDK.Models
{
    /// <summary>
    /// Concrete action list entry; its fields come from ActionListEntityInfo.
    /// </summary>
    public class ActionListEntity : ActionListEntityInfo
    {
    }
}
