namespace Norrotec.SDK.Models
{
    /// <summary>ActionStructureGridKind</summary>
    public enum ActionStructureGridKind
    {
        /// <summary>scale</summary>
        scale,

        /// <summary>rank</summary>
        rank,

        /// <summary>open</summary>
        open,
    }
}
