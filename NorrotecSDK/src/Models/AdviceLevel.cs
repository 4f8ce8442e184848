namespace Norrotec.SDK.Models
{
    /// <summary>AdviceLevel</summary>
    public enum AdviceLevel
    {
        /// <summary>critical</summary>
        critical,

        /// <summary>error</summary>
        error,

        /// <summary>warning</summary>
        warning,

        /// <summary>information</summary>
        information,

        /// <summary>verbose</summary>
        verbose,
    }
}
