namespace Norrotec.SDK.Models
{
    /// <summary>
    /// Structure settings of a phase (standard or screener).
    /// </summary>
    public interface IPhaseStructure
    {
    }
}
