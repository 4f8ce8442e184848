namespace Norrotec.SDK.Models
{
    /// <summary>BrandRole</summary>
    public enum BrandRole
    {
        /// <summary>viewer</summary>
        viewer,

        /// <summary>editor</summary>
        editor,

        /// <summary>owner</summary>
        owner,

        /// <summary>admin</summary>
        admin,

        /// <summary>moderator</summary>
        moderator,

        /// <summary>analytics</summary>
        analytics,

        /// <summary>client_manager</summary>
        client_manager,
    }
}
