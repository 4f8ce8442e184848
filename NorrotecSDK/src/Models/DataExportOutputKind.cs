namespace Norrotec.SDK.Models
{
    /// <summary>DataExportOutputKind</summary>
    public enum DataExportOutputKind
    {
        /// <summary>none</summary>
        none,

        /// <summary>file</summary>
        file,
    }
}
