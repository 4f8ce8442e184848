namespace Norrotec.SDK.Models
{
    /// <summary>
    /// Credits an action needs.
    /// </summary>
    public class ActionCreditRequirement
    {
    }
}
