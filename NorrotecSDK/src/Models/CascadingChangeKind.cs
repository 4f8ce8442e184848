namespace Norrotec.SDK.Models
{
    /// <summary>CascadingChangeKind</summary>
    public enum CascadingChangeKind
    {
        /// <summary>piping</summary>
        piping,
    }
}
