namespace Norrotec.SDK.Models
{
    /// <summary>
    /// Represents a screener phase structure.
    /// </summary>
    public interface IScreenerPhaseStructure
    {
        /// <summary>
        /// A cint question to redirect the user to for them to get rejected.
        /// </summary>
        Rejection rejection { get; set; }
    }
}
