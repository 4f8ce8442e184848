namespace Norrotec.SDK.Models
{
    /// <summary>
    /// A child of an action list entry.
    /// </summary>
    public class ActionListChildEntity
    {
    }
}
