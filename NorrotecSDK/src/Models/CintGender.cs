namespace Norrotec.SDK.Models
{
    /// <summary>CintGender</summary>
    public enum CintGender
    {
        /// <summary>Male</summary>
        Male = 1,

        /// <summary>Female</summary>
        Female = 2,

        /// <summary>None</summary>
        None = 0,
    }
}
