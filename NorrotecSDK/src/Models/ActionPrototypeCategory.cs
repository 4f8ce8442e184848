namespace Norrotec.SDK.Models
{
    /// <summary>ActionPrototypeCategory</summary>
    public enum ActionPrototypeCategory
    {
        /// <summary>legal_consent</summary>
        legal_consent,

        /// <summary>external_cint</summary>
        external_cint,
    }
}
