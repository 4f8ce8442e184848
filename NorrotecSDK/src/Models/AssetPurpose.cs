using System;

namespace Norrotec.SDK.Models
{
    /// <summary>AssetPurpose</summary>
    public enum AssetPurpose
    {
        /// <summary>user</summary>
        user,

        /// <summary>charity</summary>
        charity,

        /// <summary>brand</summary>
        brand,

        /// <summary>preroll</summary>
        preroll,

        /// <summary>action_response</summary>
        action_response,

        /// <summary>action</summary>
        action,

        /// <summary>sampling</summary>
        [Obsolete("Sampling missions are deprecated")]
        sampling,

        /// <summary>mission</summary>
        mission,

        /// <summary>brandtopic</summary>
        brandtopic,

        /// <summary>trackreward</summary>
        trackreward,

        /// <summary>action_option</summary>
        action_option,

        /// <summary>mission_logo</summary>
        mission_logo,
    }
}
