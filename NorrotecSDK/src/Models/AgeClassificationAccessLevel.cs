namespace Norrotec.SDK.Models
{
    /// <summary>AgeClassificationAccessLevel</summary>
    public enum AgeClassificationAccessLevel
    {
        /// <summary>opt_in</summary>
        opt_in,

        /// <summary>everyone</summary>
        everyone,

        /// <summary>custom</summary>
        custom,
    }
}
